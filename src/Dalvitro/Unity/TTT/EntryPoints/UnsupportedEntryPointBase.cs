/*
 * MonoBehaviour entry point that waits for Firebase initialisation, then passes the service
 * registrations to SL.Initialise and checks Device.Current. A supported device goes straight to
 * level 1; otherwise the device model picks an image file name that is handed to
 * IGeneralBridge.ShowUnsupported.
 */
using System;
using System.Reflection;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Devices;
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;
using Lanrimex.Unity.Core.Devices;
using Device = Dalvitro.Unity.TTT.Devices.Device;

namespace Dalvitro.Unity.TTT.EntryPoints
{
    public class UnsupportedEntryPointBase : MonoBehaviour
    {
        public UnsupportedEntryPointBase(Func<IRegisterServices> registrations)
        {
            this.registrations = registrations;
        }

#pragma warning disable 169

        [UsedImplicitly]
        [Obfuscation(Feature = "renaming")]
        public void Awake()
        {
            M.Log("UnsupportedEntryPoint.Awake");

            // Awake only starts the wait; all remaining setup happens in OnFirebaseReady.
            var initialiser = new FirebaseInitialiser();

            initialiser.WaitForInitialisation(OnFirebaseReady);
        }

        static string GetFileName(IDevice device)
        {
            // Models not listed, including any unrecognised string, fall to the iPhone 4 image.
            switch (device.Model)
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

        void OnFirebaseReady()
        {
            // Must come before Device.Current, whose getter looks up its provider through SL.Get.
            SL.Initialise(registrations);

            var device = Device.Current;

            if (device.Supported)
            {
                Application.LoadLevel(1);

                return;
            }

            TrackUnsupportedDevice(device);

            var name = GetFileName(device);

            var bridge = SL.Get<IGeneralBridge>();

            bridge.ShowUnsupported(name);
        }

        static void TrackUnsupportedDevice(IDevice device)
        {
        }

        readonly Func<IRegisterServices> registrations;
    }
}
