/*
 * Contract for controls that can refresh their displayed text from a language.
 */
using Dorvimex.Globalization.Languages;

namespace LocalizationControls.Controls
{
    interface ILocControl
    {
        void SetLocalize(ILanguage language);
    }
}
