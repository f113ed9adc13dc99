namespace Dorvimex.Globalization.Languages
{
    using System.Collections.Generic;

    /// <summary>
    /// It's a base class from which any language class must derive.
    /// </summary>
    public class BaseLanguage : ILanguage
    {
        #region Properties

        /// <summary>
        /// Missing language key placeholder.
        /// </summary>
        public const string KeyMissingStr = "--- Language key is missing!";

        /// <summary>
        /// Gets the missing language key placeholder.
        /// </summary>
        public string KeyMissing
        {
            get
            {
                return KeyMissingStr;
            }
        }

        /// <summary>
        /// Collection of all supported languages.
        /// </summary>
        protected IList<LanguageInfo> languages = new List<LanguageInfo>();

        #endregion

        #region Methods

        /// <summary>
        /// Gets specified language value.
        /// </summary>
        /// <param name="key">Language key identifier.</param>
        /// <returns>Language value.</returns>
        public virtual string Get(string key)
        {
            // The base always returns an empty string, never KeyMissing, so a derived class has to
            // override this to supply real text.
            return string.Empty;
        }

        #endregion

        #region ILanguage Members

        /// <summary>
        /// Gets all supported languages.
        /// </summary>
        public IList<LanguageInfo> Languages
        {
            get
            {
                // This returns the live protected list rather than a copy, so callers can add or
                // remove languages directly.
                return languages;
            }
        }

        /// <summary>
        /// Gets language with specified key.
        /// </summary>
        /// <param name="key">Key specifying unique language in supported languages.</param>
        /// <returns>Returns specified language or null if it's not present.</returns>
        public LanguageInfo GetLanguageByKey(string key)
        {
            foreach (LanguageInfo language in languages)
            {
                // The match ignores case under the invariant culture, so "EN" and "en" find the
                // same entry. If two entries differ only in case, the one earlier in the list
                // wins.
                if (string.Equals(language.Key, key, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return language;
                }
            }

            // Reached when nothing matches or the list is empty, so callers must check for null
            // before using the result.
            return null;
        }

        #endregion
    }
}
