/*
 * Aims a shot at a random point in the z = 0 plane and stores the launch velocity toward it. RC
 * sets OC and launchVelocity, and MC wraps launchVelocity in a DKB. RC must therefore run before
 * MC returns a meaningful value.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NYB : ZHB, YHB, XHB
    {
        private readonly float speed;
        private Vector3? launchVelocity;
        public NYB(float power)
        {
            TC = HYC.Any;
            SC = true;
            // The speed comes from GK.WB applied to power with 8 and 15, and RC divides distance
            // by it to get the flight time.
            speed = GK.WB(power, 8f, 15f);
        }

        public override string ToString()
        {
            return JK.BB("{0,-17}  p:{1,4:F1}  s:{2}  o:{3}", new object[] { "NetTwat", 0, TC.ToString()[0], SC ? "Y" : "N" });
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
            var height = Random.Range(2.8539999f, 2.954f);
            // The target x lies between -1.3 and 1.3, and the height lies between about 2.854 and
            // 2.954.
            OC = new Vector3(Random.Range(-1.3f, 1.3f), height, 0f);
            var distance = (LK.IB(player.VB, 0f) - LK.IB(OC.Value, 0f)).magnitude;
            // For example, a distance of 12 at a speed of 10 gives a flight time of 1.2.
            var flightTime = distance / speed;
            launchVelocity = XK.LB(player.VB, OC.Value, flightTime);
            return launchVelocity.Value;
        }
    }
}
