/*
 * Holds nine VYB values taken from XQ.AO.WN entries and passes them to PM.AB in DB. The two
 * factories differ only in the second through fifth entries.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ESB
    {
        /// <summary>
        /// Only the factories assign this array, and DB iterates it, so an ESB must come from BB or
        /// CB before DB is called.
        /// </summary>
        VYB[] images;

        public static ESB BB()
        {
            var t = new ESB();
            t.images = new[]
            {
                XQ.AO.WN.TC.RB(), XQ.AO.WN.UC.RB(), XQ.AO.WN.XC.RB(),
                XQ.AO.WN.DD.RB(), XQ.AO.WN.ED.RB(), XQ.AO.WN.GD.RB(),
                XQ.AO.WN.HD.RB(), XQ.AO.WN.KD.RB(), XQ.AO.WN.MD.RB()
            };
            return t;
        }

        public static ESB CB()
        {
            var t = new ESB();
            t.images = new[]
            {
                XQ.AO.WN.TC.RB(), XQ.AO.WN.XC.RB(), XQ.AO.WN.YC.RB(),
                XQ.AO.WN.ED.RB(), XQ.AO.WN.FD.RB(), XQ.AO.WN.GD.RB(),
                XQ.AO.WN.HD.RB(), XQ.AO.WN.KD.RB(), XQ.AO.WN.MD.RB()
            };
            return t;
        }

        public void DB()
        {
            // Nothing clears the array afterwards, so a second DB call passes the same values
            // again.
            foreach (VYB img in images)
                PM.AB<VYB>(img);
        }
    }
}
