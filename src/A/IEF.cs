using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    /// <summary>
    /// Holds the ITimesUpTranslations most recently set through CB. DB stays null until CB is
    /// called.
    /// </summary>
    public sealed class IEF
    {
        private static IEF _current;
        
        public static void CB(ITimesUpTranslations service)
        {
            // Each call replaces the previous instance.
            DB = new IEF(service);
        }
        
        public static IEF DB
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
        
        public ITimesUpTranslations EB { get; private set; }

        private IEF(ITimesUpTranslations service)
        {
            EB = service;
        }
    }
}
