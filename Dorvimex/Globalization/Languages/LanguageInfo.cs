namespace Dorvimex.Globalization.Languages
{
    /// <summary>
    /// It's a single supported language.
    /// </summary>
    public class LanguageInfo
    {
        #region Properties

        /// <summary>
        /// Supported language name.
        /// </summary>
        private string name;

        /// <summary>
        /// Index specifying a column with valid language value.
        /// </summary>
        public int ColumnIndex;

        /// <summary>
        /// Language name.
        /// </summary>
        public string Name
        {
            get
            {
                // A plain getter over the backing field, which starts out null until a name is
                // assigned.
                return (name);
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Unique key identifier.
        /// </summary>
        public string Key
        {
            // Lookups through GetLanguageByKey compare this value ignoring case, so keys should
            // stay unique regardless of case.
            get;
            set;
        }

        /// <summary>
        /// Language code.
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        #endregion
    }
}
