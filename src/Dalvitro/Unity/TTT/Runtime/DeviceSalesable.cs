/*
 * Builds an Apple device record by parsing the hardware identifier string from an iOS info
 * factory. Create first fills defaults: maker "Apple", model "Unknown: " plus the identifier, the
 * caller's density, connectivity true and form factor Unknown. It then splits the identifier into
 * a type word and major and minor numbers. One of the three Setup methods then refines form
 * factor, model name and density from lookup tables. Only when parsing succeeds are the caller's
 * connectivity and runtime functions invoked.
 */
using System;
using System.Text.RegularExpressions;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DeviceSalesable : DeviceInfoEntity
	{
		/// <summary>
		/// Filled from the identifier's numbers; they stay 0 when the identifier does not parse.
		/// </summary>
		private int _majorRevision;
		private int _minorRevision;

		public DeviceSalesable()
		{
		}

		public int majorRevision
		{
			get
			{
				return _majorRevision;
			}
			protected set
			{
				_majorRevision = value;
			}
		}

		public int minorRevision
		{
			get
			{
				return _minorRevision;
			}
			protected set
			{
				_minorRevision = value;
			}
		}

		public static DeviceSalesable Create(int n, Func<DeviceInfoEntity, bool> func, Func<DeviceInfoEntity, DeviceRuntime> _func, IDeviceInfoFactoryOS that)
		{
			string fullFactoryName = that.fullFactoryName();
			DeviceSalesable deviceSalesable = new DeviceSalesable();
			deviceSalesable.systemInfo = new DeviceInfoEntity.SystemInfo(that);
			deviceSalesable.deviceModel = fullFactoryName;
			deviceSalesable.os = that.os();
			deviceSalesable.factory = "Apple";
			deviceSalesable.modelName = "Unknown: " + fullFactoryName;
			deviceSalesable.deviceOS = new iOS();
			deviceSalesable.pixelDensity = n;
			deviceSalesable.isConnectedToInternet = true;
			deviceSalesable.type = EFormFactor.Unknown;
			// A lazy type prefix followed by digits, a comma and digits; for example, "iPhone7,2"
			// yields type "iPhone", major 7 and minor 2. The pattern is unanchored, so trailing
			// text is ignored, and ExplicitCapture keeps only the named groups.
			Match match = Regex.Match(fullFactoryName, "(?<type>.+?)(?<major>\\d+),(?<minor>\\d+)", RegexOptions.ExplicitCapture);
			// On a failed parse the record keeps its defaults, the connectivity function is not
			// called (the value stays true), and runtime is never assigned.
			if (!match.Success)
			{
				return deviceSalesable;
			}
			// The groups contain only digits, but a number larger than int.MaxValue makes
			// int.Parse throw OverflowException.
			deviceSalesable.majorRevision = int.Parse(match.Groups["major"].Value);
			deviceSalesable.minorRevision = int.Parse(match.Groups["minor"].Value);
			// Lowercasing makes the prefix match case-insensitive. Any other prefix leaves form
			// factor Unknown and the default model name, but still runs both functions below.
			switch (match.Groups["type"].Value.ToLower())
			{
				case "ipad":
					SetupPad(deviceSalesable);
					break;
				case "iphone":
					SetupPhone(deviceSalesable);
					break;
				case "ipod":
					SetupPod(deviceSalesable);
					break;
			}
			// Here connectivity is computed before runtime, the reverse of the other builders, so
			// the connectivity function sees runtime not yet set.
			deviceSalesable.isConnectedToInternet = func.Invoke(deviceSalesable);
			deviceSalesable.runtime = _func.Invoke(deviceSalesable);
			return deviceSalesable;
		}

		/// <summary>
		/// The form factor becomes Pad before the switch, so even unlisted revisions are marked
		/// Pad. Name and density change only for listed ranges; otherwise they keep "Unknown: ..."
		/// and the caller's density. For example, "iPad2,6" falls in the 5–7 range and becomes
		/// "iPad mini" at 163.
		/// </summary>
		private static void SetupPad(DeviceSalesable device)
		{
			device.type = EFormFactor.Pad;
			switch (device.majorRevision)
			{
				case 1:
					if (IntExt.InRange(device.minorRevision, 1, 1))
					{
						device.modelName = "iPad 1";
						device.pixelDensity = 132;
					}
					break;
				case 2:
					if (IntExt.InRange(device.minorRevision, 1, 4))
					{
						device.modelName = "iPad 2";
						device.pixelDensity = 132;
					}
					else if (IntExt.InRange(device.minorRevision, 5, 7))
					{
						device.modelName = "iPad mini";
						device.pixelDensity = 163;
					}
					break;
				case 3:
					if (IntExt.InRange(device.minorRevision, 1, 3))
					{
						device.modelName = "iPad 3";
					}
					else if (IntExt.InRange(device.minorRevision, 4, 6))
					{
						device.modelName = "iPad 4";
					}
					// Major 3 sets density 264 for every minor, including minors outside both
					// ranges whose model name stays the default.
					device.pixelDensity = 264;
					break;
				case 4:
					if (IntExt.InRange(device.minorRevision, 1, 3))
					{
						device.modelName = "iPad Air";
						device.pixelDensity = 264;
					}
					else if (IntExt.InRange(device.minorRevision, 4, 6))
					{
						device.modelName = "iPad mini 2";
						device.pixelDensity = 326;
					}
					else if (IntExt.InRange(device.minorRevision, 7, 9))
					{
						device.modelName = "iPad mini 3";
						device.pixelDensity = 326;
					}
					break;
				case 5:
					// Only minors 3–4 are recognised, so other major-5 pads keep the default name
					// and density.
					if (IntExt.InRange(device.minorRevision, 3, 4))
					{
						device.modelName = "iPad Air 2";
						device.pixelDensity = 264;
					}
					break;
				case 6:
					// Every major-6 identifier becomes iPad Pro regardless of minor.
					device.modelName = "iPad Pro";
					device.pixelDensity = 264;
					break;
			}
		}

		/// <summary>
		/// Majors 1–6 set density for any minor but set the name only for listed minors, while
		/// majors 7 and 8 set both only on a listed minor. For example, "iPhone7,1" becomes "iPhone
		/// 6 Plus" at 401, but "iPhone7,3" keeps the default name and the caller's density. Majors
		/// above 8 stay Phone with defaults.
		/// </summary>
		private static void SetupPhone(DeviceSalesable device)
		{
			device.type = EFormFactor.Phone;
			switch (device.majorRevision)
			{
				case 1:
					if (device.minorRevision == 1)
					{
						device.modelName = "iPhone";
					}
					else if (device.minorRevision == 2)
					{
						device.modelName = "iPhone 3G";
					}
					device.pixelDensity = 163;
					break;
				case 2:
					if (device.minorRevision == 1)
					{
						device.modelName = "iPhone 3GS";
					}
					device.pixelDensity = 163;
					break;
				case 3:
					if (IntExt.InRange(device.minorRevision, 1, 3))
					{
						device.modelName = "iPhone 4";
					}
					device.pixelDensity = 326;
					break;
				case 4:
					if (device.minorRevision == 1)
					{
						device.modelName = "iPhone 4s";
					}
					device.pixelDensity = 326;
					break;
				case 5:
					if (IntExt.InRange(device.minorRevision, 1, 2))
					{
						device.modelName = "iPhone 5";
					}
					else if (IntExt.InRange(device.minorRevision, 3, 4))
					{
						device.modelName = "iPhone 5c";
					}
					device.pixelDensity = 326;
					break;
				case 6:
					if (IntExt.InRange(device.minorRevision, 1, 2))
					{
						device.modelName = "iPhone 5s";
					}
					device.pixelDensity = 326;
					break;
				case 7:
					if (device.minorRevision == 1)
					{
						device.modelName = "iPhone 6 Plus";
						device.pixelDensity = 401;
					}
					else if (device.minorRevision == 2)
					{
						device.modelName = "iPhone 6";
						device.pixelDensity = 326;
					}
					break;
				case 8:
					if (device.minorRevision == 1)
					{
						device.modelName = "iPhone 6s";
						device.pixelDensity = 326;
					}
					else if (device.minorRevision == 2)
					{
						device.modelName = "iPhone 6s Plus";
						device.pixelDensity = 401;
					}
					break;
			}
		}

		/// <summary>
		/// Density depends only on the major number and the name on minor 1; for example, "iPod5,1"
		/// becomes "iPod touch 5G" at 326, while "iPod5,2" gets 326 with the default name.
		/// </summary>
		private static void SetupPod(DeviceSalesable device)
		{
			device.type = EFormFactor.Pod;
			switch (device.majorRevision)
			{
				case 1:
					if (device.minorRevision == 1)
					{
						device.modelName = "iPod touch";
					}
					device.pixelDensity = 163;
					break;
				case 2:
					if (device.minorRevision == 1)
					{
						device.modelName = "iPod touch 2G";
					}
					device.pixelDensity = 163;
					break;
				case 3:
					if (device.minorRevision == 1)
					{
						device.modelName = "iPod touch 3G";
					}
					device.pixelDensity = 163;
					break;
				case 4:
					if (device.minorRevision == 1)
					{
						device.modelName = "iPod touch 4G";
					}
					device.pixelDensity = 326;
					break;
				case 5:
					if (device.minorRevision == 1)
					{
						device.modelName = "iPod touch 5G";
					}
					device.pixelDensity = 326;
					break;
			}
		}
	}
}
