namespace VerificationDevice
{
    using System;
    using System.Windows.Forms;
    using Dorvimex.Globalization.Languages;
    using VerificationDevice.Properties;

    internal static class Program
    {
        /// <summary>
        /// Loads the language sheet in the saved language and runs the main form.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var language = new Dorvimex.Globalization.ExcelXml.Language();
            language.LoadLanguages();
            // English by default, also for a saved key the sheet does not hold (Mono saves a
            // setting still at its default value as empty).
            if (language.GetLanguageByKey(Settings.Default.Language) == null)
            {
                Settings.Default.Language = "en";
            }
            language.LoadByKey(Settings.Default.Language);
            Language.SetInstance(language);

            Application.Run(new FormMain());
        }
    }
}
