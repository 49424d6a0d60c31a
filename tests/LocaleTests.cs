/*
 * Tests LocaleWrapper and TextDictionary. The text for a key follows the ApplicationLanguage
 * setting, with German used for an unknown code. Every localeComponent key named anywhere in the
 * source, along with every ESystemField name, must have four non-empty texts. The second test
 * finds those keys by scanning the source files with a regular expression.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ID_Office_360.src.Language;
using Xunit;

namespace ID_Office_360.Tests
{
    public class LocaleTests
    {
        [Fact]
        public void GetMsg_FollowsTheLanguageSetting_AndFallsBackToGerman()
        {
            // The language setting is shared application state, so it is restored in finally for
            // the tests that follow.
            string saved = Properties.Settings.Default.ApplicationLanguage;
            try
            {
                Properties.Settings.Default.ApplicationLanguage = "DE";
                Assert.Equal("Speichern", LocaleWrapper.GetMsg(localeComponent.Btn_Save));
                Properties.Settings.Default.ApplicationLanguage = "EN";
                Assert.Equal("Save", LocaleWrapper.GetMsg(localeComponent.Btn_Save));
                Properties.Settings.Default.ApplicationLanguage = "XX";
                Assert.Equal("Speichern", LocaleWrapper.GetMsg(localeComponent.Btn_Save));
            }
            finally
            {
                Properties.Settings.Default.ApplicationLanguage = saved;
            }
        }

        [Fact]
        public void EveryKeyTheCodeLooksUp_HasItsTextInAllFourLanguages()
        {
            // The source folder is four levels above the test assembly's folder, so this depends
            // on where the build writes its output.
            string src = Path.Combine(Path.GetDirectoryName(typeof(LocaleTests).Assembly.Location), "..", "..", "..", "..", "src");
            var used = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"localeComponent\.(\w+)").Cast<Match>().Select(m => m.Groups[1].Value))
                .Concat(Enum.GetNames(typeof(src.Database.ESystemField)))
                .Distinct().ToList();

            // More than 200 keys shows that the scan really reached the program's source.
            Assert.True(used.Count > 200);
            foreach (string key in used)
            {
                // The key is passed as the failure message, so a missing entry names itself.
                Assert.True(TextDictionary.texts.TryGetValue((localeComponent)Enum.Parse(typeof(localeComponent), key), out string[] texts), key);
                // Exactly four of the stored texts must be non-empty.
                Assert.Equal(4, texts.Count(t => !string.IsNullOrEmpty(t)));
            }
        }
    }
}
