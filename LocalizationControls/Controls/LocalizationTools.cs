/*
 * Shared key helper for the designer previews of the localized controls.
 */
using System;

namespace LocalizationControls.Controls
{
    static class LocalizationTools
    {
        private const bool IsShowFullKey = false;

        public const bool IsShowInColor = false;

        internal static string GetLastPart(string s)
        {
            // A trailing dot, as in "a.b.", yields an empty string.
            int n = s.LastIndexOf('.');
            if (n >= 0)
            {
                return s.Substring(n + 1);
            }
            return s;
        }
    }
}
