/*
 * A radio button localized by key: SetLocalize writes the language's text for LanguageKey into the
 * base Text, and in the designer the Text getter substitutes a cached preview. The preview is the
 * key's last dot-separated segment, so "Options.Mode.Fast" previews as "Fast" and a key with no
 * dot is shown whole.
 */
using System;
using System.Windows.Forms;
using Dorvimex.Globalization.Languages;

namespace LocalizationControls.Controls
{
    public class LocRadioButton : RadioButton, ILocControl
    {
        public LocRadioButton() : base()
        {
            base.Text = string.Empty;
        }

        private String langInfo = null;

        private String languageKey;
        public string LanguageKey
        {
            get { return languageKey; }
            set
            {
                languageKey = value;
                // Dropping the cached preview keeps the designer in step with the new key.
                langInfo = null;
            }
        }

        public override string Text
        {
            get
            {
                if (this.DesignMode)
                {
                    if (langInfo == null)
                    {
                        if (String.IsNullOrEmpty(languageKey))
                        {
                            langInfo = BaseLanguage.KeyMissingStr;
                        }
                        else
                        {
                            langInfo = LocalizationTools.GetLastPart(languageKey);
                        }
                    }
                    // In design mode this preview is returned even after SetLocalize has stored
                    // text in the base control.
                    return langInfo;
                }
                else
                {
                    return base.Text;
                }
            }

            set
            {
                base.Text = value;
            }
        }

        public void SetLocalize(ILanguage language)
        {
            // Null and empty keys are treated alike and never reach language.Get.
            if (String.IsNullOrEmpty(languageKey))
            {
                Text = language.KeyMissing;
            }
            else if (this.DesignMode)
            {
                Text = languageKey;
            }
            else
            {
                Text = language.Get(languageKey);
            }
        }

    }
}
