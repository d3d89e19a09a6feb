/*
 * Picks the Device subtype for the running Unity platform and builds it. The constructor stores
 * one adapter factory per platform. Create checks Android, then iPhone, then editor or macOS
 * player, and invokes only the matching factory. Any other platform falls back to UnknownDevice,
 * which takes no adapter.
 */
using System;
using JetBrains.Annotations;
using Lanrimex.Unity.Core.Adapters;

namespace Lanrimex.Unity.Core.Devices
{
    [PublicAPI]
    public class DeviceFactory : IDeviceFactory
    {
        /// <summary>
        /// These are factories, not adapters: only the one for the detected platform is invoked,
        /// and every Create call invokes it again.
        /// </summary>
        private readonly Func<IAndroidDeviceAdapter> androidAdapter;
        private readonly Func<IiOSDeviceAdapter> iosAdapter;
        private readonly Func<IDeviceAdapter> editorAdapter;

        public DeviceFactory(
            Func<IAndroidDeviceAdapter> androidAdapter,
            Func<IiOSDeviceAdapter> iosAdapter,
            Func<IDeviceAdapter> editorAdapter
        )
        {
            this.androidAdapter = androidAdapter;
            this.iosAdapter = iosAdapter;
            this.editorAdapter = editorAdapter;
        }

        public Device Create(int ppi, Func<Device, bool> isSupported,
            Func<Device, IDeviceCapabilities> createCapabilities)
        {
            if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
            {
                return AndroidDevice.Create(ppi, isSupported, createCapabilities, androidAdapter());
            }

            if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
            {
                return iOSDevice.Create(ppi, isSupported, createCapabilities, iosAdapter());
            }

            // A macOS standalone player takes this branch as well, so it gets the editor adapter
            // and the fixed editor identity.
            if (UnityEngine.Application.isEditor || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXPlayer)
            {
                return EditorDevice.Create(ppi, isSupported, createCapabilities, editorAdapter());
            }

            return UnknownDevice.Create(ppi, isSupported, createCapabilities);
        }
    }
}
