/*
 * Plain settings holders with public fields and default values and no logic of their own;
 * SystemConfiguration carries the general, auto-numbering and customer table settings and owns one
 * instance each of the picture, sign pad, Active Directory and extra table settings, while
 * PictureConfiguration groups how pictures are stored and removed.
 */
using ID_Office_360.src.Database;

namespace ID_Office_360
{
    public class SystemConfiguration
    {
        public bool useCategory = false;
        public bool useDefaultCardtype = false;
        public int defaultCardtypeId = 0;
        public bool useUniC10Webservice = false;
        /// <summary>
        /// These strings have no initializer, so they start null, unlike customerTable and
        /// customerPrimaryKey, which start empty.
        /// </summary>
        public string codingSourceFolder;
        public string unic10Webservice;
        public string unic10User;
        public string unic10Password;
        public string imageDir;
        public bool privacyActive = false;
        public string splashScreenFile;
        public bool globalAutoNum = false;
        public AutoNumTrigger autoNumTrigger;
        public int autoNumFrom = 0;
        public int autoNumTo = 0;
        public string autoNumCol;
        public bool allowDuplicates = false;
        public bool retryFails = false;
        public bool customerTableReadOnly = false;
        public int activeTableID = 0;
        public string customerTable = "";
        public string customerPrimaryKey = "";
        /// <summary>
        /// The nested settings objects are created with each SystemConfiguration, so they are
        /// non-null until a field is reassigned.
        /// </summary>
        public PictureConfiguration pictureConfig = new PictureConfiguration();
        public SignPadConfig signPadConfig = new SignPadConfig();
        public ActiveDirectoryConfig activeDirectoryConfig = new ActiveDirectoryConfig();
        public ExtraTableConfig extraTableConfig = new ExtraTableConfig();
    }
    public class PictureConfiguration
    {
        /// <summary>
        /// Both delete flags below default to true, while every string defaults to empty.
        /// </summary>
        public bool picturesInFile = false;
        public bool pictureNameInDBField = false;
        public string mainFolder = "";
        public string pictureField = "";
        public bool onDeleteDBValueRemoveFile = true;
        public string pictureRegex = "";
        public bool onDeleteRemoveFiles = true;
        public string pictureSaveRegex = "";
    }
}
