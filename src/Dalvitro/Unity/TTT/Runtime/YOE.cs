/*
 * Keeps three text elements created in the constructor (Reliability, RTT, Strength) and refreshes
 * them from a ZC.YC.JC subscription. Only every 60th callback does any work. When ZC.VC.EB is
 * false it calls RM(0) on all three; otherwise it calls SM(0), writes formatted values from JDG,
 * ZEG, YEG and EOE, and colours the Strength text from JDG.KB. Dispose removes the subscription.
 */
using System;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YOE : IDisposable
    {
        private readonly YHC AB;
        private readonly YHC BB;
        private readonly YHC CB;
        private int DB;

        public YOE()
        {
            ZC.YC.JC += EB;

            // Used by the first two elements; the Strength element uses 57 instead.
            const float font_size = 22f;

            Color color = LJ.FB(236, 236, 0, 255);

            AB = YHC.XR("Reliability", String.Empty, font_name: LQ.JN.FB, font_size: NG.BB(NG.BB(font_size)),
                rect: EG.CB(new EG(20f, 20f)), line_spacing: 60f + YHC.JU(0.1f),
                color: color, preferred_width: NG.BB(NG.BB(259.2857f)),
                alignment_h: GHC.C, overflow_horizontal: XHC.B, overflow_vertical: ZHC.A,
                hue: 0.9f);

            BB = YHC.XR("RTT", String.Empty, font_name: LQ.JN.FB, font_size: NG.BB(NG.BB(font_size)),
                rect: EG.CB(new EG(200f, 20f)), line_spacing: 60f + YHC.JU(0.1f),
                color: color, preferred_width: NG.BB(NG.BB(259.2857f)),
                alignment_h: GHC.C, overflow_horizontal: XHC.B, overflow_vertical: ZHC.A);

            // Strength is sized and placed differently from the other two and uses different
            // alignment and overflow values.
            CB = YHC.XR("Strength", String.Empty, font_name: LQ.JN.FB, font_size: NG.BB(NG.BB(57f)),
                rect: EG.CB(new EG(480f, 20f)), line_spacing: 60f + YHC.JU(0.1f),
                color: color, preferred_width: NG.BB(NG.BB(657.0834f)),
                alignment_h: GHC.D, overflow_horizontal: XHC.C, overflow_vertical: ZHC.A);
        }

        public void Dispose()
        {
            ZC.YC.JC -= EB;
        }

        private void EB()
        {
            // Work happens when the incremented counter reaches 60, 120 and so on; every other
            // call returns here.
            if (++DB % 60 != 0) return;

            if (!ZC.VC.EB)
            {
                CB.RM(0f);
                BB.RM(0f);
                AB.RM(0f);
                return;
            }

            FB();
        }

        private void FB()
        {
            CB.SM(0f);
            BB.SM(0f);
            AB.SM(0f);

            CB.DU = XJ.BB("{0:N1}", new object[] { JDG.KB });
            // The RTT slot stays empty when ZEG.MB has no value.
            BB.DU = XJ.BB("RTT: {0}\nFlow: {1}\nAcc: {2:N2}", new object[] { ZEG.MB.HasValue ? ZEG.MB.Value.ToString() : "", JDG.GB, JDG.BB });
            // The last three slots hold an N0 number and two times shown as seconds.milliseconds,
            // the final one being the current UTC time.
            AB.DU = XJ.BB("Acc: {0}\nAcks: {1}\nNacks: {2}\nUnks: {3}\nSend: {4}\nValue: {5:f3}\n\n{6:N0}\n{7:ss.fff}\n{8:ss.fff}",
                new object[] { YEG.AB, YEG.BB, YEG.CB, YEG.EB, YEG.DB, YEG.FB, EOE.get_VB().PB.EM.BB, EOE.get_VB().PB.EM.CB, DateTime.UtcNow });

            // Keeps the strength value in 0 to 1 for the colour math below.
            var normalised = UJ.EB(JDG.KB, 0f, 1f);

            // Worked values: n=0 gives red 1.1 and green -0.3, n=0.5 gives 1.1 and 0.7, and n=1
            // gives 0.1 and 0.7, so the colour moves from red through yellow to green. Blue stays
            // 0.
            var red   = (normalised > 0.5f ? 1f - 2f * (normalised - 0.5f) : 1f) + 0.1f;
            var green = (normalised > 0.5f ? 1f : 2f * normalised) - 0.3f;

            CB.QT = new Color(red, green, 0f);
        }
    }
}
