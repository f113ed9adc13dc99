/*
 * A label that takes its text from a language by key through SetLocalize. Reading Text at design
 * time returns a cached preview built from the key, namely its part after the last dot or
 * BaseLanguage.KeyMissingStr when the key is empty, while at run time it returns the base text
 * that SetLocalize wrote.
 */
using System;
using Dorvimex.Globalization.Languages;
using System.Windows.Forms;

namespace LocalizationControls.Controls
{
    /// <summary>
    /// Localization Label implements ILocControl.
    /// </summary>
    public class LocLabel : Label, ILocControl
    {
        public LocLabel() : base()
        {
            base.Text = string.Empty;
        }

        /// <summary>
        /// Null until the designer first reads Text after construction or after a key change.
        /// </summary>
        private String langInfo = null;

        private String languageKey;
        public string LanguageKey
        {
            get { return languageKey; }
            set
            {
                languageKey = value;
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

        /// <summary>
        /// Called by LocForm's walk; a missing key yields language.KeyMissing, and design mode
        /// stores the raw key instead of calling language.Get.
        /// </summary>
        public void SetLocalize(ILanguage language)
        {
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
