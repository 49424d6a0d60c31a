/*
 * Tests the ENCODER class against the encoder plugin in two ways. It checks the list of
 * transponder types the plugin offers, and it reads a coding mask's XML into CodingSettings. The
 * second test reads the same settings twice, so the count of two areas shows that a repeat
 * replaces the variable areas rather than appending to them.
 */
using System.Linq;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Encoding;
using Xunit;

namespace ID_Office_360.Tests
{
    /// <summary>
    /// The encoder layer of the program through the plugin stand-in (stubs/native).
    /// </summary>
    public class EncoderTests
    {
        [Fact]
        public void GetTransponderInfos_ListsThePluginsTranspondersWithTheirInternalNames()
        {
            var transponders = ENCODER.GetTransponderInfos();

            // Each entry pairs the plugin's index with both an internal name and a display name;
            // the two indices checked are 0 and 2.
            Assert.Contains(transponders, t => t.TransponderIndex == 2 && t.internalName == "MifareClassic1k" && t.TransponderName == "MIFARE Classic 1K");
            Assert.Contains(transponders, t => t.TransponderIndex == 0 && t.internalName == "LegicPrime");
        }

        [Fact]
        public void GetVarDataAndTranstype_ReadsTheTransponderTypeAndTheVariableAreasOfAMask_OnceEach()
        {
            var settings = new CodingSettings
            {
                xmlString = "<Commission TransponderType=\"MifareClassic1k\" MaxCardID=\"99999\">" +
                            "<VarData Area=\"Name\" Type=\"ASCII\" Max=\"20\"/><VarData Area=\"Pin\" Type=\"BCD\" Max=\"4\"/></Commission>"
            };

            ENCODER.GetVarDataAndTranstype(ref settings);
            ENCODER.GetVarDataAndTranstype(ref settings);

            Assert.Equal("MifareClassic1k", settings.transponderType);
            Assert.Equal(new[] { "Name", "Pin" }, settings.varDataFields.Select(f => f.areaName));
            // The second area's Type "BCD" becomes the enum value, while Max stays the string "4".
            Assert.Equal(VarDataInputType.BCD, settings.varDataFields[1].inputType);
            Assert.Equal("4", settings.varDataFields[1].maxValue);
        }
    }
}
