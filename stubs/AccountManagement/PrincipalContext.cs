// Stand-in for System.DirectoryServices.AccountManagement (not in Mono). Active Directory is a
// sign-in service that these machines lack: no domain answers, so no user is found and no
// credentials are valid.
using System.Collections.Generic;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Machine,
        Domain
    }

    public enum IdentityType
    {
        SamAccountName,
        DistinguishedName
    }

    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType type, string name, string userName, string password)
        {
            // Throws for every context type, Machine included, so no context is ever built here;
            // the real class connects to a reachable domain or to the local machine.
            throw new PrincipalServerDownException("The domain " + name + " cannot be reached.");
        }

        public bool ValidateCredentials(string userName, string password)
        {
            return false;
        }

        public void Dispose()
        {
        }
    }

    public class PrincipalServerDownException : Exception
    {
        public PrincipalServerDownException(string message) : base(message)
        {
        }
    }
}

namespace System.DirectoryServices.AccountManagement
{
    public class UserPrincipal
    {
        public UserPrincipal(PrincipalContext context)
        {
        }

        public string SamAccountName { get; set; }

        public static UserPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            return null;
        }

        public bool IsMemberOf(GroupPrincipal group)
        {
            return false;
        }
    }

    public class GroupPrincipal
    {
        public static GroupPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            return null;
        }
    }

    public class PrincipalSearcher : IDisposable
    {
        public PrincipalSearcher(UserPrincipal queryFilter)
        {
        }

        public IEnumerable<UserPrincipal> FindAll()
        {
            return new List<UserPrincipal>();
        }

        public void Dispose()
        {
        }
    }
}
