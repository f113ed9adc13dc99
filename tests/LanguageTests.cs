/*
 * Checks the language sheet loader: the languages the default sheet lists, lookups by key in
 * English and Czech, the LngErr[key] text for a missing key, and how a hand-written sheet in Excel
 * XML form is read. The last test scans the project's own sources for keys passed as string
 * literals and requires each of them to resolve in both languages.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Dorvimex.Globalization.ExcelXml;
using Xunit;

namespace Tests
{
    public class LanguageTests
    {
        [Fact]
        public void SheetListsEnglishAndCzech()
        {
            var language = new Language();
            language.LoadLanguages();

            Assert.Equal(new[] { "en", "cs" }, language.Languages.Select(l => l.Key));
            Assert.Equal(new[] { "English", "Čeština" }, language.Languages.Select(l => l.Name));
            Assert.Equal(new[] { "en-US", "cs-CZ" }, language.Languages.Select(l => l.Code));
            // Key lookup ignores case, so "CS" finds the cs entry; an unknown key gives null.
            Assert.Same(language.Languages[1], language.GetLanguageByKey("CS"));
            Assert.Null(language.GetLanguageByKey("de"));
        }

        [Fact]
        public void TextsFollowTheLoadedLanguage()
        {
            var language = new Language();
            language.LoadLanguages();

            language.LoadByKey("cs");
            Assert.Equal("Uložit", language.Get("Protocol.Detail.Save"));
            language.LoadByKey("en");
            Assert.Equal("Save", language.Get("Protocol.Detail.Save"));
            // A key with no row comes back as LngErr[key] instead of throwing.
            Assert.Equal("LngErr[No.Such.Key]", language.Get("No.Such.Key"));
        }

        [Fact]
        public void BreakTagsSkippedCellsAndLaterRows()
        {
            // The rows Name, Key and Code describe the language, and the empty row before them
            // does not stop loading.
            File.WriteAllText(Path.Combine(TestData.OutputDir, "sheet-test.xml"),
                "<Workbook><Worksheet><Table>" +
                "<Row/><Row><Cell><Data>Name</Data></Cell><Cell><Data>A</Data></Cell></Row>" +
                "<Row><Cell><Data>Key</Data></Cell><Cell><Data>a</Data></Cell></Row>" +
                "<Row><Cell><Data>Code</Data></Cell><Cell><Data>a-A</Data></Cell></Row>" +
                "<Row><Cell><Data>Two.Lines</Data></Cell><Cell><Data>one&lt;br&gt;two</Data></Cell></Row>" +
                "<Row><Cell><Data>Hidden</Data></Cell><Cell><Data>--- draft</Data></Cell></Row>" +
                "<Row><Cell><Data>Twice</Data></Cell><Cell><Data>first</Data></Cell></Row>" +
                "<Row><Cell><Data>Twice</Data></Cell><Cell><Data>second</Data></Cell></Row>" +
                "</Table></Worksheet></Workbook>");
            var language = new Language { LanguageFile = "sheet-test.xml" };
            language.LoadLanguages();
            language.LoadByKey("a");

            // An escaped <br> in a cell becomes a newline.
            Assert.Equal("one\ntwo", language.Get("Two.Lines"));
            // A text starting with --- is left out, so its key gives LngErr like a missing one.
            Assert.Equal("LngErr[Hidden]", language.Get("Hidden"));
            // When a key appears twice, the later row wins.
            Assert.Equal("second", language.Get("Twice"));
        }

        /// <summary>
        /// Every whole key the sources ask for has a row with English and Czech texts.
        /// </summary>
        [Fact]
        public void EveryKeyInTheSourcesHasBothTexts()
        {
            string root = TestData.OutputDir;
            // Walks up from the output folder to the folder holding Parts.csproj, whose tree is
            // then searched for sources.
            while (!File.Exists(Path.Combine(root, "Parts.csproj")))
                root = Path.GetDirectoryName(root);
            // Test, stub, bin and obj folders are skipped, and keys are taken from Get("...")
            // calls and LanguageKey = "..." assignments. A key ending in '.' is only the start of
            // a key, so it is dropped.
            var keys = Directory.GetFiles(root, "*.cs", SearchOption.AllDirectories)
                .Where(f => !Regex.IsMatch(f, @"[\\/](tests|stubs|bin|obj)[\\/]"))
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"(?:Get\(|LanguageKey = )""([^""]+)""").Cast<Match>())
                .Select(m => m.Groups[1].Value).Where(k => !k.EndsWith(".")).Distinct().ToList();
            Assert.NotEmpty(keys);

            foreach (string code in new[] { "en", "cs" })
            {
                var language = new Language();
                language.LoadLanguages();
                language.LoadByKey(code);
                Assert.Empty(keys.Where(k => language.Get(k).StartsWith("LngErr")));
            }
        }
    }
}
