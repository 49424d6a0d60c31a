/*
 * Checks EncryptHelper in three ways. A round trip returns the original text. The cipher holds no
 * quote or line break, so it can sit in an SQL literal or a config.ini line. Null, empty and
 * unencrypted texts come back as they are, with null turned into an empty string.
 */
using ID_Office_360.src.Encrypting;
using Xunit;

namespace ID_Office_360.Tests
{
    public class EncryptHelperTests
    {
        [Fact]
        public void Encrypt_RoundTripsToOneLineThatStandsInSqlAndConfigIni()
        {
            string cipher = EncryptHelper.Encrypt("Pa'ss=wörd");

            Assert.NotEqual("Pa'ss=wörd", cipher);
            Assert.DoesNotContain("'", cipher);
            Assert.DoesNotContain("\n", cipher);
            Assert.Equal("Pa'ss=wörd", EncryptHelper.Decrypt(cipher));
        }

        [Fact]
        public void EmptyAndPlainTexts_AreKept()
        {
            Assert.Equal("", EncryptHelper.Encrypt(null));
            Assert.Equal("", EncryptHelper.Decrypt(""));
            Assert.Equal("IDOffice360!", EncryptHelper.Decrypt("IDOffice360!"));
        }
    }
}
