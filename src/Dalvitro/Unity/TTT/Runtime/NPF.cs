/*
 * Base type holding an int HB and a text IB that subclasses set in their constructors. The factory
 * methods are instance methods, so an existing NPF is needed to call them.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public class NPF : MPF
    {
        public int HB
        {
            get;
            protected set;
        }

        public string IB
        {
            get;
            protected set;
        }

        public NPF CB(HRF source)
        {
            return new PPF(source);
        }

        public NPF DB(HRF source)
        {
            return new QPF(source);
        }

        public NPF EB(int first, int second)
        {
            return new SPF(first, second);
        }

        public NPF FB(int first, int second)
        {
            return new RPF(first, second);
        }

        public NPF GB(HRF source)
        {
            return new OPF(source);
        }
    }
}
