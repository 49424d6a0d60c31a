/*
 * Checks the licence rules when no valid licence exists. The program counts as a demo, a stored
 * key that does not check out is refused, licensed options stay off, and the demo caps on card
 * types and card holders are reached exactly at their limits. LicenseWrapper keeps the found
 * licence in a static field, which the print tests set and clear around their coding runs.
 */
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Licensing;
using LicenseLib;
using Xunit;

namespace ID_Office_360.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void WithoutAValidLicence_TheProgramIsADemo_AndAStoredKeyIsRefused()
        {
            var config = TestDatabase.Use("licence");
            Assert.True(frmSplashScreen.StartUp((p, t) => { }));
            // The flag starts true, so the later false shows that isLicenced reached the database
            // and cleared it.
            bool noDatabase = true;

            Assert.Null(LicenseWrapper.foundLicense);
            Assert.False(LicenseWrapper.isLicenced(ref noDatabase));
            Assert.False(noDatabase);

            new DatabaseWrapper(config.systemDBConfig).InsertNewLicense(new IDOLicense { serialNumber = "SN-1", regKey = "a-key", commissionName = "C" });
            // InitLicense reads the newly stored entry but does not accept its key, so
            // foundLicense stays null and the options report off or zero.
            LicenseWrapper.InitLicense();
            Assert.Null(LicenseWrapper.foundLicense);
            Assert.False(LicenseWrapper.isLicenced(ref noDatabase));
            Assert.False(LicenseWrapper.UniC10EncodingActive());
            Assert.Equal(0, LicenseWrapper.GetRemainingCredits(IDOS_Option.PictureRequests));
        }

        [Fact]
        public void TheDemoLimits_CountCardTypesAndCardHolders()
        {
            var config = TestDatabase.UseWithCustomers("limits");
            var db = new DatabaseWrapper(config.systemDBConfig);
            // The cap is not yet reached before each of the DEMO_MAX_LAYOUTS creations, and it is
            // reached after the last one.
            for (int i = 0; i < LicenseWrapper.DEMO_MAX_LAYOUTS; i++)
            {
                Assert.False(LicenseWrapper.isMaxLayoutReached());
                var card = new IDO360_CardType { name = "Card " + i, layoutFront = "", layoutBack = "" };
                db.CreateNewCardType(ref card);
            }
            Assert.True(LicenseWrapper.isMaxLayoutReached());

            // 30 card holders, as the import allows a demo
            for (int i = 0; i < 29; i++)
                TestDatabase.NewCustomer(config, "N" + i);
            // 29 card holders stay below the cap, and adding one more, the 30th, reaches it.
            Assert.False(LicenseWrapper.isMaxCustomerReached());
            TestDatabase.NewCustomer(config, "Last");
            Assert.True(LicenseWrapper.isMaxCustomerReached());
        }
    }
}
