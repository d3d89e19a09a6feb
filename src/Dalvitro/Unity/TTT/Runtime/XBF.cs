/*
 * Builds a group showing a YBF's title and, when it has one, a subtitle, both parented to this
 * group, and then passes the group to NJ.VB. ZM disposes the group itself.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class XBF : AI, GDB, RD, OD, IDisposable, ND
    {
        public XBF(YBF status) : base("MatchStatus Group", null, new IG(0f, 0f), null, null, 1f)
        {
            // The title text and position both come from status.HB, with NB(0, 30) placing it.
            YHC.XR(
                   "Title",
                   status.HB.IB,
                   XGC.PB,
                   null,
                   NG.BB(NG.BB(80f)),
                   this,
                   status.HB.NB(0, 30),
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   GHC.HB,
                   XHC.BB,
                   ZHC.FB,
                   null,
                   null,
                   null,
                   NG.BB(NG.BB(4f)),
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   false);
            // FB is true only when YBF has assigned GB, so GB is set whenever this branch runs.
            if (status.FB)
            {
                // The subtitle is placed by GB.NB(0, 100), 70 below the title's 30, and wraps at
                // 600.
                YHC.XR(
                       "Subtitle",
                       status.GB.IB,
                       null,
                       LQ.JN.FB,
                       NG.BB(NG.BB(40f)),
                       this,
                       status.GB.NB(0, 100),
                       null,
                       2f + YHC.JU(0.1f),
                       null,
                       null,
                       null,
                       NG.BB(NG.BB(600f)),
                       null,
                       GHC.HB,
                       XHC.BB,
                       ZHC.FB,
                       null,
                       null,
                       null,
                       NG.BB(NG.BB(2.8f)),
                       null,
                       null,
                       0.6f,
                       null,
                       null,
                       null,
                       false);
            }
            // Called only after the children exist, so NJ.VB acts on the complete group.
            NJ.VB(this, 0f, true);
        }

        protected override void ZM()
        {
            IJ.AB(this);
        }
    }
}
