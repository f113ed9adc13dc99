/*
 * A check box whose caption comes from a language lookup by key in SetLocalize. In the designer
 * the Text getter ignores the stored text and returns the key's last dot-separated segment, or
 * BaseLanguage.KeyMissingStr when no key is set, caching it in langInfo until the key changes.
 */
using System;
using Dorvimex.Globalization.Languages;

namespace LocalizationControls.Controls
{
    public class LocCheckBox : System.Windows.Forms.CheckBox, ILocControl
    {
        public LocCheckBox() : base()
        {
            base.Text = String.Empty;
        }

        private String langInfo = null;

        private String languageKey;
        public string LanguageKey
        {
            get { return languageKey; }
            set
            {
                languageKey = value;
                // Resetting the cache forces the designer to recompute the shown text from the new
                // key.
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
            // A null or empty key takes the language's KeyMissing text instead of a lookup; in
            // design mode the raw key is stored rather than looked up.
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
