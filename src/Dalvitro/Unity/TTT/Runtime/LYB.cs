/*
 * Picks a random deep target point for a lob and stores the launch velocity toward it. RC fills OC
 * and launchVelocity, and MC wraps launchVelocity in a DKB. MC therefore gives a DKB built from
 * null until RC has run.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LYB : ZHB, YHB, XHB
    {
        private readonly bool oppositeSide;
        private Vector3? launchVelocity;
        public LYB(bool oppositeSide)
        {
            this.oppositeSide = oppositeSide;
            TC = HYC.Any;
            SC = true;
        }

        public bool SC { get; set; }

        public HYC TC { get; set; }

        public Vector3? OC { get; private set; }

        public override string ToString()
        {
            return JK.BB("{0,-17}  p:{1,4:F1}  s:{2}  o:{3}", new object[] { "Long Lob" + (oppositeSide ? " OS" : ""), 0, TC.ToString()[0], SC ? "Y" : "N" });
        }

        public BKB MC()
        {
            return new DKB(launchVelocity);
        }

        public float? NC => null;

        public NXB PC(GAD player, Vector3 position)
        {
            return new RCD();
        }

        public SXB QC(int index)
        {
            return new EYB();
        }

        public Vector3 RC(Vector3 incoming, int index, AZC context, GAD player)
        {
            // The target x lies between -2.2 and 2.2 and the height is 2.498. The depth lies
            // between 3 and about 4.196, scaled by -player.AC.
            OC = new Vector3(Random.Range(-2.2f, 2.2f), 2.498f, Random.Range(3f, 4.1959996f) * -player.AC);
            if (oppositeSide) OC = LK.JB(OC.Value, 5.496f * -player.AC);
            var distance = (LK.IB(player.VB, 0f) - LK.IB(OC.Value, 0f)).magnitude;
            // For example, a distance of 20 passes 1.25 to GK.EB, along with 1 and 1.4.
            var flightTime = GK.EB(distance / 16f, 1f, 1.4f);
            launchVelocity = XK.LB(player.VB, OC.Value, flightTime);
            return launchVelocity.Value;
        }
    }
}
