/*
 * Finds where customer pictures live on disk and reads, writes or deletes those files as a
 * PictureConfiguration directs. A path comes from one of two places. It is either a file name
 * stored in a customer table column, or a template whose bracketed tokens are replaced by column
 * values from the customer and system databases, each value optionally left-padded. The id-based
 * overloads query two shared DatabaseWrapper fields, which Connect and Disconnect open and close.
 * The CCustomerData-based path builder creates its own wrappers on each call. File errors are
 * swallowed, leaving null, an empty picture or no change, except when saving, where they are
 * rethrown.
 */
using ID_Office_360.src.Configuration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace ID_Office_360.src.Database
{
    public class PictureFromFileWrapper
    {
        /// <summary>
        /// Decides whether pictures are files at all, which folder they use, which templates build
        /// their names, and whether deleting a record may remove its file.
        /// </summary>
        private PictureConfiguration pictureConfig;
        /// <summary>
        /// Shared customer database wrapper. It is built from the configuration when the object is
        /// created and is only used by the id-based overloads.
        /// </summary>
        DatabaseWrapper customerDB = new DatabaseWrapper(ConfigWrapper.GetConfigData().customerDBConfig);
        DatabaseWrapper systemDB = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);

        /// <summary>
        /// Only stores the configuration; both shared wrappers already exist through their field
        /// initializers.
        /// </summary>
        public PictureFromFileWrapper(PictureConfiguration config)
        {
            this.pictureConfig = config;
        }

        /// <summary>
        /// Opens the two shared wrappers that GetFileString(int) queries through the id-based
        /// DeletePictureFromFile and GetImageBytes.
        /// </summary>
        public void Connect()
        {
            customerDB.Connect();
            systemDB.Connect();
        }

        public void Disconnect()
        {
            customerDB.Disconnect();
            systemDB.Disconnect();
        }

        /// <summary>
        /// Three guards must pass before anything is deleted. Pictures must be stored as files, and
        /// the delete flag for the active naming mode must be set: onDeleteDBValueRemoveFile when
        /// the name sits in a database field, otherwise onDeleteRemoveFiles. A missing file or any
        /// error leaves nothing changed.
        /// </summary>
        public void DeletePictureFromFile(CCustomerData customerData)
        {
            if(!pictureConfig.picturesInFile)
            {
                return;
            }

            if(pictureConfig.pictureNameInDBField && !pictureConfig.onDeleteDBValueRemoveFile)
            {
                return;
            }

            if(!pictureConfig.pictureNameInDBField && !pictureConfig.onDeleteRemoveFiles)
            {
                return;
            }

            try
            {
                // save is false, so the path is the read path: the stored column name, or the
                // pictureRegex template, prefixed with mainFolder.
                string fileString = GetFileString(customerData, false);

                if (System.IO.File.Exists(fileString))
                {
                    File.Delete(fileString);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same guards as the record overload, but the path comes from the private
        /// GetFileString(int), which uses the shared wrappers and only the read template.
        /// </summary>
        public void DeletePictureFromFile(int customerData)
        {
            if (!pictureConfig.picturesInFile)
            {
                return;
            }

            if (pictureConfig.pictureNameInDBField && !pictureConfig.onDeleteDBValueRemoveFile)
            {
                return;
            }

            if (!pictureConfig.pictureNameInDBField && !pictureConfig.onDeleteRemoveFiles)
            {
                return;
            }

            try
            {
                string fileString = GetFileString(customerData);

                if (System.IO.File.Exists(fileString))
                {
                    File.Delete(fileString);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns null when pictures are not kept in files, when the file does not exist, or when
        /// building the path or reading the file fails.
        /// </summary>
        public byte[] GetImageBytes(int id)
        {
            byte[] bytes = null;

            if (!pictureConfig.picturesInFile)
            {
                return bytes;
            }

            try
            {
                string fileString = GetFileString(id);

                if (System.IO.File.Exists(fileString))
                {
                    bytes = File.ReadAllBytes(fileString);
                }
            }
            catch (Exception)
            {
            }

            return bytes;
        }

        /// <summary>
        /// Loads the file as a base64 string into the record. A missing file or a failure sets an
        /// empty picture instead. When pictures are not file-based, customerData is left untouched.
        /// </summary>
        public void GetPictureFromFile(ref CCustomerData customerData)
        {
            if (!pictureConfig.picturesInFile)
            {
                return;
            }

            try
            {
                string fileString = GetFileString(customerData);

                if (System.IO.File.Exists(fileString))
                {
                    DatabaseWrapper.SetPicture(Convert.ToBase64String(File.ReadAllBytes(fileString)), ref customerData);
                }
                else
                {
                    DatabaseWrapper.SetPicture("", ref customerData);
                }
            }
            catch (Exception)
            {
                DatabaseWrapper.SetPicture("", ref customerData);
            }
        }

        /// <summary>
        /// Only the first system entry whose field is sys_picture is handled; the loop then stops.
        /// When create is true, no old file is deleted, because a new record has none yet.
        /// </summary>
        public void SavePictureToFile(CCustomerData customerData, bool create = false)
        {
            if (!pictureConfig.picturesInFile)
            {
                return;
            }

            foreach (SystemDBData systemData in customerData.systemDataList)
            {
                if (systemData.column.systemField == ESystemField.sys_picture)
                {
                    // Database-field mode builds the path twice. With save true, the
                    // pictureSaveRegex result is stored in the column without mainFolder. Then,
                    // with save false, that stored name is read back and prefixed with mainFolder
                    // for the write. For example, folder "C:\\pics" and a template result
                    // "000042.jpg" store "000042.jpg" and write "C:\\pics\\000042.jpg".
                    if (pictureConfig.pictureNameInDBField)
                    {
                        try
                        {
                            string fileString = GetFileString(customerData, true);

                            DatabaseWrapper customerDB = new DatabaseWrapper(ConfigWrapper.GetConfigData().customerDBConfig);

                            // A null value means the picture was removed. The old file is deleted
                            // before the column is cleared, because the delete reads the file name
                            // from that column; reversing the order would lose the name.
                            if (systemData.value == null)
                            {
                                if (!create)
                                {
                                    this.DeletePictureFromFile(customerData);
                                }

                                customerDB.UpdatePictureNameInCustomerTable(customerData.primaryKeyValue, pictureConfig.pictureField, "");
                            }
                            else
                            {
                                customerDB.UpdatePictureNameInCustomerTable(customerData.primaryKeyValue, pictureConfig.pictureField, fileString);
                                fileString = GetFileString(customerData);
                                File.WriteAllBytes(fileString, (byte[])systemData.value);
                            }
                        }
                        catch (Exception)
                        {
                            // The failure reaches the caller, so a picture that could not be saved
                            // is not silently dropped.
                            throw;
                        }
                    }
                    else
                    {
                        // Template mode stores no name. The file is written straight to the
                        // pictureSaveRegex path, which includes mainFolder when it is set.
                        if (systemData.value != null)
                        {
                            try
                            {
                                File.WriteAllBytes(GetFileString(customerData, true), (byte[])systemData.value);
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                        }
                        else
                        {
                            if (!create)
                            {
                                this.DeletePictureFromFile(customerData);
                            }
                        }
                    }

                    // Stops after the first picture entry, so any later sys_picture entries are
                    // ignored.
                    break;
                }
            }
        }

        /// <summary>
        /// Builds the picture path in one of three ways. When the name is in a database field and
        /// save is false, the stored name is read from the customer table. When the name is in a
        /// database field and save is true, pictureSaveRegex is filled in and mainFolder is not
        /// added. Otherwise the read or save template is filled in and then prefixed with
        /// mainFolder.
        /// </summary>
        public string GetFileString(CCustomerData customerData, bool save = false)
        {
            string fileString = pictureConfig.mainFolder;

            string fileName = "";

            if(pictureConfig.pictureNameInDBField)
            {
                if(!save)
                {
                    DatabaseWrapper customerDB = new DatabaseWrapper(ConfigWrapper.GetConfigData().customerDBConfig);

                    try
                    {
                        // A failed lookup leaves fileName empty, so the result is mainFolder
                        // followed by a bare backslash.
                        fileName = customerDB.GetPictureNameFromCustomerTable(customerData.primaryKeyValue, pictureConfig);
                    }
                    catch (Exception)
                    {
                    }

                    // With an empty mainFolder, the stored name alone is the path, and a null name
                    // becomes an empty string.
                    if (!string.IsNullOrEmpty(fileString))
                    {
                        fileString += "\\" + fileName;
                    }
                    else
                    {
                        fileString = fileName ?? "";
                    }
                }
                else
                {
                    // Bracketed tokens are split by whether they name a system field. Each group
                    // is resolved against its own database for this record's primary key.
                    List<string> regExColumns = GetCustomerColumns(pictureConfig.pictureSaveRegex);
                    List<string> regExSColumns = GetSystemColumns(pictureConfig.pictureSaveRegex);
                    fileName = pictureConfig.pictureSaveRegex;
                    DatabaseWrapper customerDB = new DatabaseWrapper(ConfigWrapper.GetConfigData().customerDBConfig);
                    DatabaseWrapper systemDB = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);

                    List<string> values = customerDB.SelectValues(regExColumns, customerData.primaryKeyValue, true);

                    List<string> sValues = systemDB.SelectValues(regExSColumns, customerData.primaryKeyValue, false);

                    // Tokens are replaced only when each lookup returned exactly one value per
                    // token. Otherwise the template comes back with its tokens still in place.
                    if(regExColumns.Count == values.Count && regExSColumns.Count == sValues.Count)
                    {
                        for (int i = 0; i < regExColumns.Count; i++)
                        {
                            string value = values[i];

                            try
                            {
                                // A token such as "[KNR,6 0]" splits into "[KNR" and "6 0]",
                                // giving length 6 and filler "0". The value "42" then becomes
                                // "000042". A token without a comma or a space throws here, is
                                // caught, and the value is used unpadded.
                                string[] nums = regExColumns[i].Split(',');
                                int length = Convert.ToInt32(nums[1].Split(' ')[0]);
                                string filler = nums[1].Split(' ')[1].Replace("]","");
                                string addString = "";

                                // Adds one filler per missing character, so longer values are
                                // never cut. A filler of "ab" for a one-character value and length
                                // 3 adds "abab".
                                for (int j = value.Length; j < length; j++)
                                {
                                    addString += filler;
                                }

                                value = addString + value;
                            }
                            catch (Exception)
                            {

                            }

                            // Replace swaps every occurrence of the token, so a token repeated in
                            // the template gets the same value everywhere.
                            fileName = fileName.Replace(regExColumns[i], value);
                        }

                        for (int i = 0; i < regExSColumns.Count; i++)
                        {
                            string value = sValues[i];

                            try
                            {
                                string[] nums = regExSColumns[i].Split(',');
                                int length = Convert.ToInt32(nums[1].Split(' ')[0]);
                                string filler = nums[1].Split(' ')[1].Replace("]", "");
                                string addString = "";

                                for (int j = value.Length; j < length; j++)
                                {
                                    addString += filler;
                                }

                                value = addString + value;
                            }
                            catch (Exception)
                            {

                            }

                            fileName = fileName.Replace(regExSColumns[i], value);
                        }
                    }

                    // The save name in database-field mode is returned without mainFolder, because
                    // it is the value stored in the column.
                    fileString = fileName ?? "";
                }
            }
            else
            {
                List<string> regExColumns = GetCustomerColumns(pictureConfig.pictureRegex);
                List<string> regExSColumns = GetSystemColumns(pictureConfig.pictureRegex);
                fileName = pictureConfig.pictureRegex;

                // Saving switches both token lists and the base text to pictureSaveRegex, so files
                // can be written under a different name pattern than the one used to find them.
                if (save)
                {
                    regExColumns = GetCustomerColumns(pictureConfig.pictureSaveRegex);
                    regExSColumns = GetSystemColumns(pictureConfig.pictureSaveRegex);
                    fileName = pictureConfig.pictureSaveRegex;
                }

                DatabaseWrapper customerDB = new DatabaseWrapper(ConfigWrapper.GetConfigData().customerDBConfig);
                DatabaseWrapper systemDB = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);

                List<string> values = customerDB.SelectValues(regExColumns, customerData.primaryKeyValue, true);

                List<string> sValues = systemDB.SelectValues(regExSColumns, customerData.primaryKeyValue, false);

                if (regExColumns.Count == values.Count && regExSColumns.Count == sValues.Count)
                {
                    for (int i = 0; i < regExColumns.Count; i++)
                    {
                        string value = values[i];

                        try
                        {
                            string[] nums = regExColumns[i].Split(',');
                            int length = Convert.ToInt32(nums[1].Split(' ')[0]);
                            string filler = nums[1].Split(' ')[1].Replace("]", "");
                            string addString = "";

                            for (int j = value.Length; j < length; j++)
                            {
                                addString += filler;
                            }

                            value = addString + value;
                        }
                        catch (Exception)
                        {

                        }

                        fileName = fileName.Replace(regExColumns[i], value);
                    }

                    for (int i = 0; i < regExSColumns.Count; i++)
                    {
                        string value = sValues[i];

                        try
                        {
                            string[] nums = regExSColumns[i].Split(',');
                            int length = Convert.ToInt32(nums[1].Split(' ')[0]);
                            string filler = nums[1].Split(' ')[1].Replace("]", "");
                            string addString = "";

                            for (int j = value.Length; j < length; j++)
                            {
                                addString += filler;
                            }

                            value = addString + value;
                        }
                        catch (Exception)
                        {

                        }

                        fileName = fileName.Replace(regExSColumns[i], value);
                    }
                }

                // Joins folder and name with a backslash. An empty folder leaves the bare file
                // name, which is then resolved against the process working directory.
                if (!string.IsNullOrEmpty(fileString))
                {
                    fileString += "\\" + fileName;
                }
                else
                {
                    fileString = fileName;
                }
            }

            return fileString;
        }

        /// <summary>
        /// Id-based counterpart of the read path in the record overload. It uses the shared
        /// customerDB and systemDB fields instead of creating new wrappers, and it has no save
        /// mode.
        /// </summary>
        private string GetFileString(int id)
        {
            string fileString = pictureConfig.mainFolder;

            string fileName = "";

            if (pictureConfig.pictureNameInDBField)
            {
                try
                {
                    fileName = customerDB.GetPictureNameFromCustomerTable(id, pictureConfig);
                }
                catch (Exception)
                {
                }

                // As in the record overload, a null or failed lookup with a non-empty folder
                // yields the folder plus a trailing backslash.
                if (!string.IsNullOrEmpty(fileString))
                {
                    fileString += "\\" + fileName;
                }
                else
                {
                    fileString = fileName ?? "";
                }
            }
            else
            {
                List<string> regExColumns = GetCustomerColumns(pictureConfig.pictureRegex);
                List<string> regExSColumns = GetSystemColumns(pictureConfig.pictureRegex);
                fileName = pictureConfig.pictureRegex;

                List<string> values = customerDB.SelectValues(regExColumns, id, true);
                List<string> sValues = systemDB.SelectValues(regExSColumns, id, false);

                // The same count check as above; on a mismatch, pictureRegex keeps its raw tokens
                // in the returned path.
                if (regExColumns.Count == values.Count && regExSColumns.Count == sValues.Count)
                {
                    for (int i = 0; i < regExColumns.Count; i++)
                    {
                        string value = values[i];

                        try
                        {
                            string[] nums = regExColumns[i].Split(',');
                            int length = Convert.ToInt32(nums[1].Split(' ')[0]);
                            string filler = nums[1].Split(' ')[1].Replace("]", "");
                            string addString = "";

                            for (int j = value.Length; j < length; j++)
                            {
                                addString += filler;
                            }

                            value = addString + value;
                        }
                        catch (Exception)
                        {

                        }

                        fileName = fileName.Replace(regExColumns[i], value);
                    }

                    for (int i = 0; i < regExSColumns.Count; i++)
                    {
                        string value = sValues[i];

                        try
                        {
                            string[] nums = regExSColumns[i].Split(',');
                            int length = Convert.ToInt32(nums[1].Split(' ')[0]);
                            string filler = nums[1].Split(' ')[1].Replace("]", "");
                            string addString = "";

                            for (int j = value.Length; j < length; j++)
                            {
                                addString += filler;
                            }

                            value = addString + value;
                        }
                        catch (Exception)
                        {

                        }

                        fileName = fileName.Replace(regExSColumns[i], value);
                    }
                }

                if (!string.IsNullOrEmpty(fileString))
                {
                    fileString += "\\" + fileName;
                }
                else
                {
                    fileString = fileName;
                }
            }

            return fileString;
        }
        
        /// <summary>
        /// Collects every bracketed token not containing "sys_". The non-greedy pattern turns
        /// "[A][B]" into two tokens instead of one. Duplicates are kept, and a null or empty
        /// template yields an empty list.
        /// </summary>
        private List<string> GetCustomerColumns(string regexS)
        {
            List<string> values = new List<string>();
            if(!string.IsNullOrEmpty(regexS))
            {
                Regex regex = new Regex(@"\[.*?\]");

                foreach (Match match in regex.Matches(regexS))
                {
                    if(!match.Value.Contains("sys_"))
                    {
                        values.Add(match.Value);
                    }                    
                }
            }

            return values;
        }

        /// <summary>
        /// The complement of GetCustomerColumns: tokens containing "sys_" anywhere, matched with
        /// the same non-greedy pattern and kept in template order.
        /// </summary>
        private List<string> GetSystemColumns(string regexS)
        {
            List<string> values = new List<string>();

            if (!string.IsNullOrEmpty(regexS))
            {
                Regex regex = new Regex(@"\[.*?\]");

                foreach (Match match in regex.Matches(regexS))
                {
                    if (match.Value.Contains("sys_"))
                    {
                        values.Add(match.Value);
                    }
                }
            }

            return values;
        }
    }
}
