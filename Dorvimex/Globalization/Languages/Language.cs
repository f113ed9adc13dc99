namespace Dorvimex.Globalization.Languages
{
    /// <summary>
    /// Global static language class.
    /// </summary>
    public static class Language
    {
        #region Fields

        private static volatile ILanguage instance;

        #endregion

        #region Methods

        /// <summary>
        /// Assigns language instance.
        /// </summary>
        /// <param name="instance">Language instance. Can be null.</param>
        public static void SetInstance(ILanguage instance)
        {
            // Being volatile, the new provider is seen by other threads without a lock. Passing
            // null clears it, and readers then get null from Instance.
            Language.instance = instance;
        }

        #endregion

        /// <summary>
        /// Language instance. It can be null.
        /// </summary>
        public static ILanguage Instance
        {
            get
            {
                return (instance);
            }
        }
    }
}
