/*
 * A form that, outside design mode, pushes a language to every ILocControl nested anywhere under
 * it. SetLocalize starts the walk and SetForAll recurses depth first, localizing each control
 * before its children, so containers such as panels are searched even when they do not implement
 * ILocControl themselves.
 */
using System.Windows.Forms;
using Dorvimex.Globalization.Languages;

namespace LocalizationControls.Controls
{
    /// <summary>
    /// Localization Form implements ILocControl.
    /// </summary>
    public class LocForm : Form, ILocControl
    {
        private string textLanguageKey;
        public string TextLanguageKey
        {
            get { return textLanguageKey; }
            set { textLanguageKey = value; }
        }

        public virtual void SetLocalize(ILanguage language)
        {
            if (!this.DesignMode)
            {
                SetForAll(this.Controls, language);
            }
        }

        private void SetForAll(Control.ControlCollection controlCollection, ILanguage language)
        {
            foreach (Control c in controlCollection)
            {
                ILocControl lc = c as ILocControl;
                if (lc != null)
                {
                    lc.SetLocalize(language);
                }
                SetForAll(c.Controls, language);
            }
        }
    }
}
