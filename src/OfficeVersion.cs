/*
 * Builds a version string from the product version plus the last line of a local version file, or
 * "0" when that file is missing or unreadable.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ID_Office_360
{
    public static class OfficeVersion
    {
        #region Methods

        public static string GetVersion()
        {
            string count = "0";
            if (File.Exists(@"lib\internal\version\version.txt"))
                try
                {
                    // If the file is empty, Last() throws, and the catch leaves count at "0".
                    count = File.ReadAllLines(@"lib\internal\version\version.txt").ToList().Last();
                }
                catch(Exception ex) { }

            return  Application.ProductVersion + "-" + count;
        }
        #endregion
    }
}
