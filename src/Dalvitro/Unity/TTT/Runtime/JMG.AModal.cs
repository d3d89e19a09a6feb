/*
 * Plays a time-out splash. The localized CommonTranslations.Timeout text is upper-cased and split
 * into two labels placed beside a clock sprite. The constructor starts the labels off to either
 * side, and GB slides them in over 0.2 s while tweening the clock to 1 and then calling onShown.
 * HB reverses this and calls Dispose when the clock tween ends, which releases the atlas and the
 * root.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OXF : IDisposable
    {
        private readonly LL clock;
        private readonly AI root;
        private readonly HM atlas;
        private readonly YHC outLabel;
        private readonly YHC timeLabel;
        private bool shown;

        public OXF()
        {
            var config = CFF.DB;
            atlas = new IM(config.EB.CB, config.FB.GB.OB).LB();
            root = new AI("TimeOutSplash", null, EG.CB(new EG(0f, 0f)));
            var style = new WGC(XGC.JB, null, null, null, null, null, NG.BB(NG.BB(110f)), null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 0.1f);
            var container = new AI("Container", null, MG.CB(new MG(0f, 0f)), root, null, 2f);
            clock = JVF.FB(container, atlas.OB, DVE.AB, MG.CB(new MG(0f, 244f)), default, Vector3.zero, 2f, 1f, "Hand");
            clock.GS = 0.84f;
            // Needs at least two space-separated words: a single-word translation throws on
            // words[1], and any third word is dropped.
            var words = NCB.CB("CommonTranslations.Timeout").ToUpper().Split(' ');
            timeLabel = YHC.XR("Time", words[0], style, null, null, container, new IG(clock.GM + (float)NG.BB(NG.BB(20f)), (float)OG.BB(OG.BB(378f))), null, null, null, null, null, null, null, GHC.BB, XHC.BB);
            outLabel = YHC.XR("Out", words[1], style, null, null, container, new IG(clock.GM + (float)NG.BB(NG.BB(150f)), (float)OG.BB(OG.BB(356f))), null, null, null, null, null, null, null, GHC.CB, XHC.CB);
            YJ.NB(timeLabel, 1.2f);
            YJ.NB(outLabel, 1.2f);
            timeLabel.HU();
            outLabel.HU();
            NJ.VB(clock, 0f, false);
            var height = timeLabel.CN.DB + outLabel.CN.DB + clock.CN.DB;
            // (VHG.SB - height)/2 is the margin that centres the two labels plus the clock within
            // VHG.SB. timeLabel's height is added and root.GM subtracted to place the container
            // relative to root.
            container.GM = (VHG.SB - height)/2f + timeLabel.CN.DB - root.GM;
            // These start positions are the same ones HB slides back to, so hiding returns each
            // label to where it began.
            timeLabel.LM = -(float)NG.BB(NG.BB(342f));
            outLabel.LM = VHG.SB + (float)NG.BB(NG.BB(250f));
        }

        public void GB(Action onShown)
        {
            shown = true;
            TR.MB.DE().WB(0f);
            ZH.QB(timeLabel, null, iTween.EaseType.linear, true, null, 0.2f, clock.GM + (float)NG.BB(NG.BB(20f)));
            ZH.QB(outLabel, null, iTween.EaseType.linear, true, null, 0.2f, clock.GM + (float)NG.BB(NG.BB(150f)));
            NJ.EB(clock, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, onShown);
        }

        public void Dispose()
        {
            ((DM<HM>) atlas).MB();
            root.Dispose();
        }

        public void HB()
        {
            // Calls made before GB are ignored. Because HB ends in Dispose, one instance covers a
            // single show and hide.
            if (!shown) return;
            NJ.XB(root, true);
            ZH.QB(timeLabel, null, iTween.EaseType.linear, null, null, 0.2f, -(float)NG.BB(NG.BB(342f)));
            ZH.QB(outLabel, null, iTween.EaseType.linear, null, null, 0.2f, VHG.SB + (float)NG.BB(NG.BB(250f)));
            NJ.EB(clock, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, Dispose);
        }
    }
}
