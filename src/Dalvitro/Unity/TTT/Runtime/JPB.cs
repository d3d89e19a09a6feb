/*
 * Holds process-wide objects built over shared dependencies. The static constructor fetches MU,
 * YS, WNB and VS once from OD.DB. PB then builds each exposed property from them, and the
 * initialized flag makes repeat calls do nothing. OB hands QB, RB, VB, UB and XB to UJ.AB.
 */
using CatlikeCoding.TextBox;
using Dalvitro.Unity.TTT.Serializer;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class JPB
    {
        public static float AB;

        private static readonly MU Mu;

        private static readonly VS Vs;

        private static readonly WNB Storage;

        private static readonly YS Ys;

        private static bool initialized;

        public static OHB QB { get; private set; }

        public static YOB RB { get; private set; }

        public static GOB SB { get; private set; }

        public static HT TB { get; private set; }

        public static FPB UB { get; private set; }

        public static GPB VB { get; private set; }

        public static KOB WB { get; private set; }

        public static KT XB { get; private set; }

        static JPB()
        {
            Mu = OD.DB<MU>();
            Ys = OD.DB<YS>();
            Storage = OD.DB<WNB>();
            Vs = OD.DB<VS>();
        }

        public static void OB()
        {
            UJ.AB(QB);
            UJ.AB(RB);
            UJ.AB(VB);
            UJ.AB(UB);
            UJ.AB(XB);
        }

        public static void PB()
        {
            // Until PB runs, every property is null. Anything reading them, OB included, depends
            // on PB having been called first.
            if (initialized)
            {
                return;
            }
            initialized = true;
            RB = new YOB(Storage);
            TB = new HT(Storage);
            SB = new GOB(Storage);
            UB = new FPB(Storage);
            WB = new KOB(Storage);
            XB = new KT(Vs, Storage);
            QB = new SHB(Storage, Mu, Ys, FBB.BB.TC);
            VB = new HPB(Vs);
        }
    }
}
