using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    /// <summary>
    /// Holds the BEF service most recently set through CB. DB stays null until CB is called.
    /// </summary>
    public sealed class IEF
    {
        private static IEF _current;
        
        public static void CB(BEF service)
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
        
        public BEF EB { get; private set; }

        private IEF(BEF service)
        {
            EB = service;
        }
    }
}
