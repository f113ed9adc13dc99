/*
 * Checks that localizing a form reaches label, button, check box and radio button controls nested
 * inside a plain panel, with the Czech sheet loaded so the expected texts come from it. It covers
 * three outcomes: a known key gives its translation, an unknown key gives its name wrapped in the
 * LngErr marker, and a control with no key gets the missing-key notice.
 */
using LocalizationControls.Controls;
using Xunit;

namespace Tests
{
    public class LocalizationControlsTests
    {
        [Fact]
        public void FormLocalizesNestedControlsFromTheirKeys()
        {
            var language = TestData.UseLanguage("cs");
            using (var form = new LocForm())
            {
                var panel = new System.Windows.Forms.Panel();
                var label = new LocLabel { LanguageKey = "Protocol.Detail.Column.Units" };
                var button = new LocButton { LanguageKey = "Protocol.Detail.Save" };
                var check = new LocCheckBox { LanguageKey = "Certificate.Measurement.Ok" };
                var radio = new LocRadioButton { LanguageKey = "No.Such.Key" };
                var noKey = new LocLabel();
                panel.Controls.AddRange(new System.Windows.Forms.Control[] { label, button, check, radio, noKey });
                form.Controls.Add(panel);

                // Localization runs after the controls are added, so it must walk down through the
                // panel to reach them.
                form.SetLocalize(language);

                Assert.Equal("Jednotky", label.Text);
                Assert.Equal("Uložit", button.Text);
                Assert.Equal("VYHOVĚL", check.Text);
                Assert.Equal("LngErr[No.Such.Key]", radio.Text);
                Assert.Equal("--- Language key is missing!", noKey.Text);
            }
        }
    }
}
