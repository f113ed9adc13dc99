namespace Dorvimex.Globalization.Languages
{
    using System.Collections.Generic;

    /// <summary>
    /// It's an interface for any language that derives from <see cref="BaseLanguage"/> class.
    /// </summary>
    public interface ILanguage
    {
        /// <summary>
        /// Gets missing language key placeholder.
        /// </summary>
        string KeyMissing { get; }

        /// <summary>
        /// Gets specified language value.
        /// </summary>
        /// <param name="key">Language key identifier.</param>
        /// <returns>Language value.</returns>
        string Get(string key);

        /// <summary>
        /// Gets all supported languages.
        /// </summary>
        IList<LanguageInfo> Languages { get; }

        /// <summary>
        /// Gets language with specified key.
        /// </summary>
        /// <param name="key">Key specifying unique language in supported languages.</param>
        /// <returns>Returns specified language or null if it's not present.</returns>
        LanguageInfo GetLanguageByKey(string key);
    }
}
