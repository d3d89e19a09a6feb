/*
 * Builds Device objects for the editor, iOS and unrecognised platforms, each through a static
 * Create. Each Create fills identity fields from an adapter, then passes the partly built device
 * to the caller's isSupported and createCapabilities callbacks. The iOS path splits a raw hardware
 * code such as "iPad4,5" into a family and two numbers. It then looks up model name, device type
 * and pixel density, overriding the ppi passed in wherever a table entry matches. Platform
 * subclasses are empty markers, and Platform.Switch dispatches on their exact type to one of four
 * handlers.
 */
using System;
using System.Text.RegularExpressions;
using Lanrimex.Core.Extensions;
using Lanrimex.Unity.Core.Adapters;

namespace Lanrimex.Unity.Core.Devices
{
    /// <summary>
    /// Device for the Unity editor and, through DeviceFactory, the macOS player; code, manufacturer
    /// and model are fixed text, and only id and language come from the adapter.
    /// </summary>
    public class EditorDevice : Device
    {
        public static Device Create(int ppi, Func<Device, bool> isSupported,
            Func<Device, IDeviceCapabilities> createCapabilities, IDeviceAdapter editorAdapter)
        {
            var device = new EditorDevice();
            device.Characteristics = new CharacteristicsType(editorAdapter);
            device.Code = "unity_editor";
            device.Id = editorAdapter.GetId();
            device.Language = editorAdapter.GetLanguage();
            device.Manufacturer = "Unity";
            device.Model = "Editor";
            device.Platform = new EditorPlatform();
            device.Ppi = ppi;
            // Type is Unknown and ppi is used exactly as passed, since nothing here looks up the
            // hardware.
            device.Type = DeviceType.Unknown;

            // Capabilities is set before Supported here, the reverse of the iOS and unknown paths,
            // so createCapabilities runs before isSupported has been asked; both callbacks see
            // every identity field already filled.
            device.Capabilities = createCapabilities(device);
            device.Supported = isSupported(device);

            return device;
        }
    }

    /// <summary>
    /// Carries no data; Platform.Switch picks the editor handler by matching this exact runtime
    /// type.
    /// </summary>
    public class EditorPlatform : Platform
    {
    }

    /// <summary>
    /// Device for iPhone, iPad and iPod hardware, whose model, type and ppi are worked out from the
    /// raw hardware code.
    /// </summary>
    public class iOSDevice : Device
    {
        #region Properties

        /// <summary>
        /// Display names the Configure methods write into Model; a code that matches no table entry
        /// keeps the "Unknown: " plus raw code model set in Create.
        /// </summary>
        public const string iPad1 = "iPad 1";
        public const string iPad2 = "iPad 2";
        public const string iPadMini = "iPad mini";
        public const string iPad3 = "iPad 3";
        public const string iPad4 = "iPad 4";
        public const string iPadAir = "iPad Air";
        public const string iPadAir2 = "iPad Air 2";
        public const string iPadMini2 = "iPad mini 2";
        public const string iPadMini3 = "iPad mini 3";
        public const string iPadPro = "iPad Pro";

        public const string iPhone = "iPhone";
        public const string iPhone3G = "iPhone 3G";
        public const string iPhone3GS = "iPhone 3GS";
        public const string iPhone4 = "iPhone 4";
        public const string iPhone4s = "iPhone 4s";
        public const string iPhone5 = "iPhone 5";
        public const string iPhone5c = "iPhone 5c";
        public const string iPhone5s = "iPhone 5s";
        public const string iPhone6 = "iPhone 6";
        public const string iPhone6Plus = "iPhone 6 Plus";
        public const string iPhone6s = "iPhone 6s";
        public const string iPhone6sPlus = "iPhone 6s Plus";
        public const string iPhone7 = "7";
        public const string iPhone7Plus = "7 Plus";
        public const string iPhoneSE = "SE";
        public const string iPhone8 = "8";
        public const string iPhone8Plus = "8 Plus";
        public const string iPhoneX = "X";

        public const string iPodTouch = "iPod touch";
        public const string iPodTouch2G = "iPod touch 2G";
        public const string iPodTouch3G = "iPod touch 3G";
        public const string iPodTouch4G = "iPod touch 4G";
        public const string iPodTouch5G = "iPod touch 5G";

        /// <summary>
        /// Manufacturer for every iOSDevice, assigned before any parsing, so even unparsed codes
        /// report it.
        /// </summary>
        public const string Apple = "Apple";

        /// <summary>
        /// Numbers parsed from the raw code, for example 10 and 3 from "iPhone10,3"; they stay 0
        /// when the code does not parse.
        /// </summary>
        public int VersionMajor { get; protected set; }
        public int VersionMinor { get; protected set; }

        #endregion

        #region Public

        /// <summary>
        /// Fills defaults first, so a code that fails to parse or names an unknown model still
        /// yields a usable device, then refines type, model and ppi from the parsed code and
        /// finally runs the caller's callbacks.
        /// </summary>
        public static iOSDevice Create(int ppi, Func<Device, bool> isSupported,
            Func<Device, IDeviceCapabilities> createCapabilities, IiOSDeviceAdapter adapter)
        {
            var rawDeviceModel = adapter.GetCode();
            // Supported starts true and Model holds the raw code; both survive the early return
            // below, which also skips both callbacks and leaves Capabilities unassigned.
            var device = new iOSDevice
            {
                Characteristics = new CharacteristicsType(adapter),
                Code = rawDeviceModel,
                Id = adapter.GetId(),
                Language = adapter.GetLanguage(),
                Manufacturer = Apple,
                Model = "Unknown: " + rawDeviceModel,
                Platform = new iOSPlatform(),

                Ppi = ppi,
                Supported = true,
                Type = DeviceType.Unknown,
            };

            // The lazy type group takes the shortest prefix before a digit run and a comma:
            // "iPhone10,3" gives type iPhone, major 10, minor 3. A code with no
            // digits-comma-digits part, such as "x86_64", fails the match. ExplicitCapture keeps
            // only the named groups.
            var m = Regex.Match(rawDeviceModel, @"(?<type>.+?)(?<major>\d+),(?<minor>\d+)", RegexOptions.ExplicitCapture);
            if (!m.Success)
            {
                return device;
            }

            // The regex lets only digits into these groups, so Parse sees digit-only text.
            device.VersionMajor = int.Parse(m.Groups["major"].Value);
            device.VersionMinor = int.Parse(m.Groups["minor"].Value);

            // Lower-casing lets "iPhone", "iPad" and "iPod" meet the lowercase labels; any other
            // prefix matches no case, leaving Type Unknown and the defaults in place, though the
            // callbacks below still run.
            switch (m.Groups["type"].Value.ToLower())
            {
                case "ipad":
                    ConfigureIpad(device);
                    break;

                case "iphone":
                    ConfigureIphone(device);
                    break;

                case "ipod":
                    ConfigureIpod(device);
                    break;
            }

            // The caller's verdict replaces the default true. It is computed before capabilities,
            // so createCapabilities sees it along with the final model and ppi.
            device.Supported = isSupported(device);
            device.Capabilities = createCapabilities(device);
            return device;
        }

        #endregion

        #region Private

        /// <summary>
        /// Every iPad code becomes a Tablet even when no model matches. For example, "iPad4,5" has
        /// major 4 and minor 5, inside Between(4, 6), so Model becomes iPad mini 2 and Ppi 326.
        /// Where no branch matches, Model and Ppi keep the values set in Create.
        /// </summary>
        private static void ConfigureIpad(iOSDevice device)
        {
            device.Type = DeviceType.Tablet;
            switch (device.VersionMajor)
            {
                case 1:
                    if (device.VersionMinor.Between(1, 1))
                    {
                        device.Model = iPad1;
                        device.Ppi = 132;
                    }

                    break;

                case 2:
                    if (device.VersionMinor.Between(1, 4))
                    {
                        device.Model = iPad2;
                        device.Ppi = 132;
                    }
                    else if (device.VersionMinor.Between(5, 7))
                    {
                        device.Model = iPadMini;
                        device.Ppi = 163;
                    }

                    break;

                // In this family Ppi becomes 264 for any minor, even one that leaves Model at its
                // default.
                case 3:
                    if (device.VersionMinor.Between(1, 3))
                    {
                        device.Model = iPad3;
                    }
                    else if (device.VersionMinor.Between(4, 6))
                    {
                        device.Model = iPad4;
                    }

                    device.Ppi = 264;
                    break;

                case 4:
                    if (device.VersionMinor.Between(1, 3))
                    {
                        device.Model = iPadAir;
                        device.Ppi = 264;
                    }
                    else if (device.VersionMinor.Between(4, 6))
                    {
                        device.Model = iPadMini2;
                        device.Ppi = 326;
                    }
                    else if (device.VersionMinor.Between(7, 9))
                    {
                        device.Model = iPadMini3;
                        device.Ppi = 326;
                    }

                    break;

                case 5:
                    if (device.VersionMinor.Between(3, 4))
                    {
                        device.Model = iPadAir2;
                        device.Ppi = 264;
                    }

                    break;
                // Majors 6 and 8 map to iPad Pro whatever the minor is.
                case 6:
                case 8:
                    device.Model = iPadPro;
                    device.Ppi = 264;

                    break;
            }
        }

        /// <summary>
        /// Every iPhone code becomes a Phone. For majors 1 to 6 Ppi is set for the whole family
        /// regardless of minor. From 7 on it is set only beside a matched model, so "iPhone8,3"
        /// keeps the passed ppi and Model "Unknown: iPhone8,3". Majors above 10 change only Type.
        /// </summary>
        private static void ConfigureIphone(iOSDevice device)
        {
            device.Type = DeviceType.Phone;
            switch (device.VersionMajor)
            {
                case 1:
                    if (device.VersionMinor == 1)
                    {
                        device.Model = iPhone;
                    }
                    else if (device.VersionMinor == 2)
                    {
                        device.Model = iPhone3G;
                    }

                    device.Ppi = 163;
                    break;

                case 2:
                    if (device.VersionMinor == 1)
                    {
                        device.Model = iPhone3GS;
                    }

                    device.Ppi = 163;
                    break;

                case 3:
                    if (device.VersionMinor.Between(1, 3))
                    {
                        device.Model = iPhone4;
                    }

                    device.Ppi = 326;
                    break;

                case 4:
                    if (device.VersionMinor == 1)
                    {
                        device.Model = iPhone4s;
                    }

                    device.Ppi = 326;
                    break;

                case 5:
                    if (device.VersionMinor.Between(1, 2))
                    {
                        device.Model = iPhone5;
                    }
                    else if (device.VersionMinor.Between(3, 4))
                    {
                        device.Model = iPhone5c;
                    }

                    device.Ppi = 326;
                    break;

                case 6:
                    if (device.VersionMinor.Between(1, 2))
                    {
                        device.Model = iPhone5s;
                    }

                    device.Ppi = 326;
                    break;
                // From here the minor number separates regular and Plus sizes: "iPhone7,1" gives
                // the 6 Plus at 401 and "iPhone7,2" the 6 at 326.
                case 7:
                    if (device.VersionMinor == 1)
                    {
                        device.Model = iPhone6Plus;
                        device.Ppi = 401;
                    }
                    else if (device.VersionMinor == 2)
                    {
                        device.Model = iPhone6;
                        device.Ppi = 326;
                    }

                    break;
                case 8:
                    if (device.VersionMinor == 1)
                    {
                        device.Model = iPhone6s;
                        device.Ppi = 326;
                    }
                    else if (device.VersionMinor == 2)
                    {
                        device.Model = iPhone6sPlus;
                        device.Ppi = 401;
                    }
                    else if (device.VersionMinor == 4)
                    {
                        device.Model = iPhoneSE;
                        device.Ppi = 326;
                    }

                    break;
                case 9:
                    if (device.VersionMinor == 1 || device.VersionMinor == 3)
                    {
                        device.Model = iPhone7;
                        device.Ppi = 326;
                    }
                    else if (device.VersionMinor == 2 || device.VersionMinor == 4)
                    {
                        device.Model = iPhone7Plus;
                        device.Ppi = 401;
                    }

                    break;
                // For example, "iPhone10,3" and "iPhone10,6" both give Model iPhoneX and Ppi 458;
                // minors 1 and 4 give the 8, and minors 2 and 5 give the 8 Plus.
                case 10:
                    if (device.VersionMinor == 1 || device.VersionMinor == 4)
                    {
                        device.Model = iPhone8;
                        device.Ppi = 326;
                    }
                    else if (device.VersionMinor == 2 || device.VersionMinor == 5)
                    {
                        device.Model = iPhone8Plus;
                        device.Ppi = 401;
                    }
                    else if (device.VersionMinor == 3 || device.VersionMinor == 6)
                    {
                        device.Model = iPhoneX;
                        device.Ppi = 458;
                    }

                    break;
            }
        }

        /// <summary>
        /// Every iPod code becomes a MusicPlayer. Each listed major sets Ppi for the whole family,
        /// 163 for majors 1 to 3 and 326 for 4 and 5, while only minor 1 sets a model name.
        /// </summary>
        private static void ConfigureIpod(iOSDevice device)
        {
            device.Type = DeviceType.MusicPlayer;
            switch (device.VersionMajor)
            {
                case 1:
                    if (device.VersionMinor == 1)
                    {
                        device.Model = iPodTouch;
                    }

                    device.Ppi = 163;
                    break;

                case 2:
                    if (device.VersionMinor == 1)
                    {
                        device.Model = iPodTouch2G;
                    }

                    device.Ppi = 163;
                    break;

                case 3:
                    if (device.VersionMinor == 1)
                    {
                        device.Model = iPodTouch3G;
                    }

                    device.Ppi = 163;
                    break;

                case 4:
                    if (device.VersionMinor == 1)
                    {
                        device.Model = iPodTouch4G;
                    }

                    device.Ppi = 326;
                    break;

                case 5:
                    if (device.VersionMinor == 1)
                    {
                        device.Model = iPodTouch5G;
                    }

                    device.Ppi = 326;
                    break;
            }
        }

        #endregion
    }

    /// <summary>
    /// Empty marker; Platform.Switch routes it to the iOS handler by exact type.
    /// </summary>
    public class iOSPlatform : Platform
    {
    }

    /// <summary>
    /// The type the final branch of Platform.Switch casts to.
    /// </summary>
    public class UnknownPlatform : Platform
    {
    }

    public class WP8Platform : Platform
    {
    }

    /// <summary>
    /// Base for the empty platform marker types; only the static Switch helpers carry logic.
    /// </summary>
    public abstract class Platform
    {
        #region Public

        /// <summary>
        /// Compares exact runtime types, so a subclass of a listed marker does not reach its
        /// handler. Checks run in the order Android, editor, iOS. Anything else goes to the unknown
        /// handler through a cast that throws InvalidCastException unless the instance really is an
        /// UnknownPlatform. A null platform throws at GetType.
        /// </summary>
        public static T Switch<T>(Platform platform, Func<AndroidPlatform, T> android,
            Func<EditorPlatform, T> editor, Func<iOSPlatform, T> iOS, Func<UnknownPlatform, T> unknown)
        {
            var p = platform.GetType();

            if (p == typeof(AndroidPlatform))
            {
                return android((AndroidPlatform) platform);
            }

            if (p == typeof(EditorPlatform))
            {
                return editor((EditorPlatform) platform);
            }

            if (p == typeof(iOSPlatform))
            {
                return iOS((iOSPlatform) platform);
            }

            return unknown((UnknownPlatform) platform);
        }

        /// <summary>
        /// Same dispatch as the generic overload; each early return ensures exactly one handler
        /// runs.
        /// </summary>
        public static void Switch(Platform platform, Action<AndroidPlatform> android, Action<EditorPlatform> editor,
            Action<iOSPlatform> iOS, Action<UnknownPlatform> unknown)
        {
            var p = platform.GetType();

            if (p == typeof(AndroidPlatform))
            {
                android((AndroidPlatform) platform);
                return;
            }

            if (p == typeof(EditorPlatform))
            {
                editor((EditorPlatform) platform);
                return;
            }

            if (p == typeof(iOSPlatform))
            {
                iOS((iOSPlatform) platform);
                return;
            }

            unknown((UnknownPlatform) platform);
        }

        #endregion
    }

    /// <summary>
    /// Device for platforms DeviceFactory does not recognise; with no adapter, Create assigns no
    /// Code, Id, Language, Manufacturer or Model.
    /// </summary>
    public class UnknownDevice : Device
    {
        public static Device Create(int ppi, Func<Device, bool> isSupported,
            Func<Device, IDeviceCapabilities> createCapabilities)
        {
            var device = new UnknownDevice();
            // Takes the type's default value, since there is no adapter to build it from.
            device.Characteristics = default(CharacteristicsType);
            device.Platform = new UnknownPlatform();

            device.Ppi = ppi;
            device.Type = DeviceType.Unknown;

            // As on iOS, Supported is decided before Capabilities is created.
            device.Supported = isSupported(device);
            device.Capabilities = createCapabilities(device);
            return device;
        }
    }
}
