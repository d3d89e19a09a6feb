/*
 * Aims a return at a random target and stores the launch velocity toward it. The target x is an
 * offset between 2.58 and 2.7 multiplied by GK.RB of the incoming x, the height is 2.498, and the
 * depth lies between 4 and 4.496 scaled by -player.AC. RC fills OC and launchVelocity, and MC
 * wraps launchVelocity in a DKB, so RC must run first.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PYB : ZHB, YHB, XHB
    {
        private readonly float speed;
        private Vector3? launchVelocity;
        public PYB(float power)
        {
            TC = HYC.Any;
            SC = true;
            // The speed is GK.WB of power with 10 and 20, where NYB passes 8 and 15.
            speed = GK.WB(power, 10f, 20f);
        }

        public override string ToString()
        {
            return JK.BB("{0,-17}  p:{1,4:F1}  s:{2}  o:{3}", new object[] { "TramlinesReturn", 0, TC.ToString()[0], SC ? "Y" : "N" });
        }

        public float? NC => null;

        public bool SC { get; set; }

        public HYC TC { get; set; }

        public Vector3? OC { get; private set; }

        public BKB MC()
        {
            return new DKB(launchVelocity);
        }

        public NXB PC(GAD player, Vector3 position)
        {
            return new RCD();
        }

        public SXB QC(int index)
        {
            return null;
        }

        public Vector3 RC(Vector3 incoming, int index, AZC context, GAD player)
        {
            var offset = Random.Range(2.58f, 2.7f);
            var lateral = offset * GK.RB(incoming.x);
            OC = new Vector3(lateral, 2.498f, Random.Range(4f, 4.496f) * -player.AC);
            var distance = (LK.IB(player.VB, 0f) - LK.IB(OC.Value, 0f)).magnitude;
            // For example, a distance of 15 at a speed of 12 gives a flight time of 1.25.
            var flightTime = distance / speed;
            launchVelocity = XK.LB(player.VB, OC.Value, flightTime);
            return launchVelocity.Value;
        }
    }
}
