/*
 * Holds the four pieces of one bar meter, and IB applies one material to all of them. Subclasses
 * assign the pieces, so IB must run after construction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public class KBE
    {
        public OD EB
        {
            get;
            protected set;
        }

        public OD FB
        {
            get;
            protected set;
        }

        public OD GB
        {
            get;
            protected set;
        }

        public OD HB
        {
            get;
            protected set;
        }

        public void IB(HM sram)
        {
            FK.DB(HB, sram);
            FK.DB(GB, sram);
            FK.DB(FB, sram);
            FK.DB(EB, sram);
        }
    }
}
