using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Text.RegularExpressions;
using ID_Office_360.src.Encrypting;

namespace ID_Office_360.src.Database
{
    /// <summary>
    /// Sign-in through Active Directory with the domain and service user of the system
    /// configuration. Where no domain answers, no user is found and every login is refused.
    /// </summary>
    public static class ActiveDirectoryWrapper
    {
        private static PrincipalContext OpenDomain()
        {
            ActiveDirectoryConfig ad = frmMainApp.GetSysConfig().activeDirectoryConfig;
            return new PrincipalContext(ContextType.Domain, ad.domain, ad.domainUser, EncryptHelper.Decrypt(ad.domainPassword));
        }

        /// <summary>
        /// True where no group filter is stored, or the user is a member of the group of the filter
        /// (memberOf=distinguished name), as frmAdBrowser builds it.
        /// </summary>
        private static bool InFilterGroup(PrincipalContext context, string userName)
        {
            string filter = frmMainApp.GetSysConfig().activeDirectoryConfig.groupFilter;
            if (string.IsNullOrEmpty(filter))
                return true;
            string groupName = Regex.Match(filter, @"memberOf=([^)]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            UserPrincipal user = UserPrincipal.FindByIdentity(context, userName);
            GroupPrincipal group = GroupPrincipal.FindByIdentity(context, IdentityType.DistinguishedName, groupName);
            return user != null && group != null && user.IsMemberOf(group);
        }

        /// <summary>
        /// The account names of the domain's users that pass the group filter; empty where the domain
        /// cannot be reached.
        /// </summary>
        public static List<string> GetADUsers()
        {
            try
            {
                using (var context = OpenDomain())
                using (var searcher = new PrincipalSearcher(new UserPrincipal(context)))
                {
                    return searcher.FindAll().Select(u => u.SamAccountName).Where(n => !string.IsNullOrEmpty(n) && InFilterGroup(context, n)).ToList();
                }
            }
            catch (Exception)
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// The name of the user this program runs as.
        /// </summary>
        public static string GetCurrentWindowsUser()
        {
            return Environment.UserName;
        }

        public static bool UserInAD(string userName)
        {
            if (string.IsNullOrEmpty(userName))
                return false;
            try
            {
                using (var context = OpenDomain())
                    return UserPrincipal.FindByIdentity(context, userName) != null && InFilterGroup(context, userName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool ValidateLogin(string userName, string password)
        {
            try
            {
                using (var context = OpenDomain())
                    return context.ValidateCredentials(userName, password) && InFilterGroup(context, userName);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
