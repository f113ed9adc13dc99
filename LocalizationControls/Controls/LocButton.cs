/*
 * A button whose caption is looked up by key in the language passed to SetLocalize. At design time
 * the Text getter shows only the last dot-separated segment of the key, cached in langInfo, while
 * at run time it returns whatever SetLocalize last stored in the base Text.
 */
using System;
using Dorvimex.Globalization.Languages;

namespace LocalizationControls.Controls
{
    /// <summary>
    /// Localization button implements ILocControl
    /// </summary>
    public class LocButton : System.Windows.Forms.Button, ILocControl
    {
        /// <summary>
        /// Design-time display cache; null means it must be rebuilt on the next Text read.
        /// </summary>
        private String langInfo = null;

        private String languageKey;
        public string LanguageKey
        {
            get { return languageKey; }
            set
            {
                languageKey = value;
                // Clearing the cache makes the designer show the new key's last segment.
                langInfo = null;
            }
        }

        public LocButton() : base()
        {
            base.Text = String.Empty;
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
                            // For example the key "Main.Buttons.Ok" is shown as "Ok".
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
