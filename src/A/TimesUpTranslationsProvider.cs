/*
 * A static holder for one translations service. Each Initialise call replaces Instance with a new
 * wrapper, so code that kept the old Instance still sees the service it was given.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    /// <summary>
    /// Holds the ITimesUpTranslations most recently set through Initialise. Instance stays null
    /// until Initialise is called.
    /// </summary>
    public sealed class TimesUpTranslationsProvider
    {
        private static TimesUpTranslationsProvider _current;
        
        public static void Initialise(ITimesUpTranslations service)
        {
            Instance = new TimesUpTranslationsProvider(service);
        }
        
        public static TimesUpTranslationsProvider Instance
        {
            get
            {
                return _current;
            }
            private set
            {
                _current = value;
            }
        }
        
        public ITimesUpTranslations Translations { get; private set; }

        /// <summary>
        /// The constructor is private, so Initialise is the only way to build one, and Translations
        /// is not changed after this.
        /// </summary>
        private TimesUpTranslationsProvider(ITimesUpTranslations service)
        {
            Translations = service;
        }
    }
}
