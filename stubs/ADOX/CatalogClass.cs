// Stand-in for ADOX (COM, Windows only): creating an Access .mdb file is not possible here, and the
// Access route is not run on Linux.
using System;

namespace ADOX
{
    public class CatalogClass
    {
        public object Create(string connectString)
        {
            throw new PlatformNotSupportedException("ADOX is not available: no Access database can be created here.");
        }
    }
}
