/*
 * Holds the Active Directory settings: a switch, the domain, a group filter and the domain account
 * used for lookups.
 */
using System.Xml.Serialization;
using ID_Office_360.src.Encrypting;

namespace ID_Office_360.src.Database
{
    public class ActiveDirectoryConfig
    {
        public bool useAD { get; set; }
        public string domain { get; set; }
        public string groupFilter { get; set; }
        public string domainUser { get; set; }
        public string domainPassword { get; set; }

        public ActiveDirectoryConfig()
        {
            domain = "";
            groupFilter = "";
            domainUser = "";
            // Unlike the other strings, the password default is EncryptHelper.Encrypt applied to
            // an empty string, not a bare empty string.
            domainPassword = EncryptHelper.Encrypt("");
        }
    }
}
