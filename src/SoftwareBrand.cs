/*
 * Holds the company name, product name, folder paths and system database name for one of two
 * brands, filled in by InitBrand, and picks the matching icon. InitBrand must run first, since
 * until then the string fields stay empty.
 */
using ID_Office_360.src.Colors;
using System;
using System.Drawing;

namespace ID_Office_360
{
    public class SoftwareBrand
    {
        public BRAND brand;
        public String companyName = "";
        public String productName = "";
        public String RoamingDirectory = "";
        public String CommonDirectory = "";
        public String systemDBName = "";

        public void InitBrand(BRAND brand)
        {
            this.brand = brand;

            // Runs before the switch, so it happens even for a brand the switch does not handle.
            src.Colors.ColorCodes.InitBrandingCode();

            // A brand with no case here leaves every string field as it was, so the fields stay
            // empty after a first call.
            switch (brand)
            {


                case BRAND.TORRINIA:

                    companyName = "TORRINIA Meldavia Datentechnik GmbH";
                    productName = "ID.Office SKY";

                    RoamingDirectory = "\\TORRINIA\\IDOffice_SKY\\IDOS_ErrorLog";
                    CommonDirectory = "\\TORRINIA\\IDOffice_SKY";

                    systemDBName = "IDOS_SystemDB";

                    break;

                case BRAND.QUANEDEX:

                    companyName = "QUANEDEX-SECURIT GmbH";
                    productName = "Pridento iD Desktop";

                    // Built from productName, so productName must be assigned above this line or
                    // the path takes its earlier value.
                    RoamingDirectory = "\\QUANEDEX-SECURIT\\" + productName + "\\ErrorLog";
                    CommonDirectory = "\\QUANEDEX-SECURIT\\" + productName;

                    systemDBName = "Pridento_SystemDB";

                    break;

            }
        }

        public Icon GetIcon()
        {
            switch (brand)
            {
                case BRAND.TORRINIA:
                    return ID_Office_360.Properties.Resources.id_office360_favicon_rgb_transparent;
                case BRAND.QUANEDEX:
                    return ID_Office_360.Properties.Resources.Pridento_CMYK_Besuchermanagement3;
                // Any other brand value falls back to the same icon as TORRINIA.
                default:
                    return ID_Office_360.Properties.Resources.id_office360_favicon_rgb_transparent;
            }
        }
    }
}
