/*
 * Every 60th update tick, this fills three text objects built in the constructor with status text,
 * and nothing happens on the ticks in between. The constructor subscribes OnUpdate to BD.AD.JC,
 * and Dispose removes it, so the ticks keep coming until Dispose is called. On each 60th tick,
 * BD.XC.EB decides between Refresh and a KM(0f) call on all three objects.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;
namespace A
{
    public sealed class AIE : IDisposable
    {
        private readonly VD reliabilityLabel;
        private readonly VD rttLabel;
        private readonly VD strengthLabel;
        private int frameCount;
        public AIE()
        {
            BD.AD.JC += new Action(OnUpdate);
            Color color = XJ.FB(236f, 236f, 0f, 255f);
            reliabilityLabel = VD.LR(@"Reliability", string.Empty, XQ.AO.BD, color, null, MG.CB(new MG(20f, 20f)), 60f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 0.9f, null, default(CCText.BoundingMode));
            rttLabel = VD.LR(@"RTT", string.Empty, XQ.AO.BD, color, null, MG.CB(new MG(200f, 20f)), 60f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
            strengthLabel = VD.LR(@"Strength", string.Empty, XQ.AO.ID, color, null, MG.CB(new MG(480f, 20f)), 60f, null, TextAnchor.UpperCenter, TextAlignment.Center, 10f, 1f, null, default(CCText.BoundingMode));
        }
        public void Dispose()
        {
            BD.AD.JC -= new Action(OnUpdate);
        }
        private void OnUpdate()
        {
            // The counter goes up before the test, so the first pass comes on the 60th call, then
            // the 120th, and so on.
            if ((frameCount = frameCount + 1) % 60 != 0) return;
            if (BD.XC.EB) Refresh();
            else
            {
                strengthLabel.KM(0f);
                rttLabel.KM(0f);
                reliabilityLabel.KM(0f);
            }
        }
        private void Refresh()
        {
            strengthLabel.LM(0f);
            rttLabel.LM(0f);
            reliabilityLabel.LM(0f);
            strengthLabel.PR = JK.BB(@"{0:N1}", QJF.KB);
            rttLabel.PR = JK.BB("RTT: {0}\nFlow: {1}\nAcc: {2:N2}", 
GLF.MB.HasValue ? GLF.MB.Value.ToString() : "", QJF.GB, QJF.BB);
            reliabilityLabel.PR = JK.BB("Acc: {0}\nAcks: {1}\nNacks: {2}\nUnks: {3}\nSend: {4}\nValue: {5:f3}\n\n{6:N0}\n{7:ss.fff}\n{8:ss.fff}", FLF.AB, FLF.BB, FLF.CB, FLF.EB, FLF.DB, FLF.FB, GHE.VB.PB.IL.BB, GHE.VB.PB.IL.CB, DateTime.UtcNow);
            float strength = GK.EB(QJF.KB, 0f, 1f);
            // Red and green follow the strength value. At 0.25, red is 1 + 0.1 = 1.1 and green is
            // 0.5 − 0.3 = 0.2. At 0.75, red is 1 − 0.5 + 0.1 = 0.6 and green is 1 − 0.3 = 0.7.
            float red = (strength > 0.5f ? 1f - 2f * (strength - 0.5f) : 1f) + 0.1f;
            float green = (strength > 0.5f ? 1f : 2f * strength) - 0.3f;
            strengthLabel.NR = new Color(red, green, 0f);
        }
    }
}
