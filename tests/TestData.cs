using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Paths of the test output folder, the sample device's protocol files and a language loaded
    /// from the shipped sheet.
    /// </summary>
    internal static class TestData
    {
        public static readonly string OutputDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// A copy of the shipped database taken before any test runs; the program's tests use the
        /// one in the output folder and put this copy back.
        /// </summary>
        public static readonly string ShippedDatabase = CopyShippedDatabase();

        public const string InLimits = "P20260301_102030.xml";
        public const string OutOfLimits = "P20260302_140500.xml";

        public static string SampleFile(string name)
        {
            return Path.Combine(OutputDir, "device", "Archive", "2026-03", name);
        }

        public static Dorvimex.Globalization.ExcelXml.Language UseLanguage(string key)
        {
            var language = new Dorvimex.Globalization.ExcelXml.Language();
            language.LoadLanguages();
            language.LoadByKey(key);
            Dorvimex.Globalization.Languages.Language.SetInstance(language);
            return language;
        }

        private static string CopyShippedDatabase()
        {
            string copy = Path.Combine(NewTempDir(), "Database.sdf");
            File.Copy(Path.Combine(OutputDir, "Database.sdf"), copy);
            return copy;
        }

        public static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vdtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
