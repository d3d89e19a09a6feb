/*
 * Base for entries that hold a text IB and a number HB, both set by subclass constructors. Its
 * methods ignore this instance's state and return a new subclass instance built from the
 * arguments.
 */
namespace A
{
    public class KXE : JXE
    {
        public KXE()
        {
        }

        public int HB { get; protected set; }

        public string IB { get; protected set; }

        public KXE CB(EZE stats) => 
            new MXE(stats);

        public KXE DB(EZE stats) => 
            new NXE(stats);

        public KXE EB(int low, int high) => 
            new PXE(low, high);

        public KXE FB(int low, int high) => 
            new OXE(low, high);

        public KXE GB(EZE stats) => 
            new LXE(stats);
    }
}
