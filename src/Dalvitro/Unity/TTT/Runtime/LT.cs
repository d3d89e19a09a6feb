/*
 * Unity entry point whose Awake first registers the JD factory with OD. When the device's YC flag
 * is set, it loads scene index 1 and stops there. Otherwise it records the device's VC and RC
 * values through LHB, calls LHB.IHB.ZGB.CB, and asks the KU service to show a background image
 * chosen from the device's VC name.
 */
using System;
using Dalvitro.Unity.TTT.Presenters;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public class LT : MonoBehaviour
    {
        private readonly Func<JD> PE;

        public LT(Func<JD> factory)
        {
            PE = factory;
        }

        /// <summary>
        /// Any name not listed falls back to Unsupported_iPhone4.jpg. "iPod touch 3G" maps to the
        /// iPhone3GS image, while "iPod touch 4G" has its own file.
        /// </summary>
        private static string QN(JMF device)
        {
            switch (device.VC)
            {
                case "iPad 1":
                    return "Unsupported_iPad1.jpg";
                case "iPhone":
                case "iPhone 3G":
                case "iPhone 3GS":
                case "iPod touch":
                case "iPod touch 2G":
                case "iPod touch 3G":
                    return "Unsupported_iPhone3GS.jpg";
                case "iPod touch 4G":
                    return "Unsupported_iPod.jpg";
                default:
                    return "Unsupported_iPhone4.jpg";
            }
        }

        private static void RN(JMF device)
        {
            LHB.KHB.CB(device.VC);
            LHB.KHB.DB(device.RC);
            LHB.IHB.ZGB.CB();
        }

        [NF]
        public void Awake()
        {
            "UnsupportedEntryPoint.Awake".IB();

            OD.EB(PE);

            var device = FBB.BB;

            if (device.YC)
            {
                // Returning here means no device recording or background loading runs.
                Application.LoadLevel(1);
                return;
            }

            RN(device);

            var backgroundFileName = QN(device);

            OD.DB<KU>().DB(backgroundFileName);
        }
    }
}
