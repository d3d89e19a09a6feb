/*
 * Base class for platform devices. It holds the identity, density, platform, capabilities and
 * support flag that each platform's static Create fills in through the protected setters. Switch
 * branches on the concrete device type. The constructor measures the screen diagonal when the
 * device is built. CharacteristicsType combines one adapter value, captured once, with hardware
 * figures read live from SystemInfo.
 */
using System;
using JetBrains.Annotations;
using Lanrimex.Unity.Core.Adapters;
using UnityEngine;

namespace Lanrimex.Unity.Core.Devices
{
    [PublicAPI]
    public abstract class Device : IDevice
    {
        protected Device()
        {
            // Diagonal in pixels of the current Screen size, read once at construction: 1920x1080
            // gives sqrt(3686400 + 1166400) ≈ 2202.9. Later resolution changes do not update it.
            DiaganolScreen = YMathf.Sqrt(YMathf.Pow(Screen.width, 2f) + YMathf.Pow(Screen.height, 2f));
        }

        [PublicAPI]
        public static T Switch<T>(IDevice device, Func<AndroidDevice, T> android, Func<EditorDevice, T> editor, Func<iOSDevice, T> iOS, Func<UnknownDevice, T> unknown)
        {
            // Matching compares exact runtime types, so a subclass of AndroidDevice, EditorDevice
            // or iOSDevice matches none of them. Anything else falls to the unknown branch, whose
            // cast needs an UnknownDevice. A null device throws at GetType.
            Type type = device.GetType();
            if (type == typeof(AndroidDevice))
            {
                return android((AndroidDevice) device);
            }
            if (type == typeof(EditorDevice))
            {
                return editor((EditorDevice) device);
            }
            if (type == typeof(iOSDevice))
            {
                return iOS((iOSDevice) device);
            }
            return unknown((UnknownDevice) device);
        }

        /// <summary>
        /// Same dispatch as the generic overload, for handlers that return nothing; exactly one
        /// handler runs.
        /// </summary>
        [PublicAPI]
        public static void Switch(IDevice device, Action<AndroidDevice> android, Action<EditorDevice> editor, Action<iOSDevice> iOS, Action<UnknownDevice> unknown)
        {
            Type type = device.GetType();
            if (type == typeof(AndroidDevice))
            {
                android((AndroidDevice) device);
            }
            else if (type == typeof(EditorDevice))
            {
                editor((EditorDevice) device);
            }
            else if (type == typeof(iOSDevice))
            {
                iOS((iOSDevice) device);
            }
            else
            {
                unknown((UnknownDevice) device);
            }
        }

        [PublicAPI]
        public IDeviceCapabilities Capabilities { get; protected set; }
        
        [PublicAPI]
        public CharacteristicsType Characteristics { get; protected set; }

        [PublicAPI]
        public string Code { get; protected set; }

        [PublicAPI]
        public float DiaganolScreen { get; private set; }

        [PublicAPI]
        public string Id { get; protected set; }

        [PublicAPI]
        public string Language { get; protected set; }

        [PublicAPI]
        public string Manufacturer { get; protected set; }

        [PublicAPI]
        public string Model { get; protected set; }
        
        [PublicAPI]
        public Platform Platform { get; protected set; }

        [PublicAPI]
        public int Ppi { get; protected set; }

        [PublicAPI]
        public bool Supported { get; protected set; }
        
        [PublicAPI]
        public DeviceType Type { get; protected set; }

        /// <summary>
        /// MaxTextureSize is fixed when the struct is built. The other four properties query
        /// SystemInfo on every read, so they report the running machine rather than the adapter.
        /// </summary>
        [PublicAPI]
        public struct CharacteristicsType
        {
            [PublicAPI]
            public CharacteristicsType(IDeviceAdapter adapter)
                : this()
            {
                // this() zero-initialises the struct first, so its auto-property can be assigned
                // in the constructor.
                MaxTextureSize = adapter.GetMaxTextureSize();
            }

            [PublicAPI]
            public int GraphicsMemorySize
            {
                get { return SystemInfo.graphicsMemorySize; }
            }

            [PublicAPI]
            public int GraphicsShaderLevel
            {
                get { return SystemInfo.graphicsShaderLevel; }
            }

            [PublicAPI]
            public int MaxTextureSize { get; private set; }

            [PublicAPI]
            public int ProcessorCount
            {
                get { return SystemInfo.processorCount; }
            }

            [PublicAPI]
            public int SystemMemorySize
            {
                get { return SystemInfo.systemMemorySize; }
            }
        }
    }
}
