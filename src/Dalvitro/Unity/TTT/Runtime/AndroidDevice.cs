/*
 * Builds an AndroidDevice record from an Android info factory. Model, OS, maker, model name and
 * memory size come from the factory, pixel density comes from the caller, and runtime and
 * connectivity come from caller-supplied functions.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AndroidDevice : DeviceInfoEntity
	{
		public AndroidDevice()
		{
		}

		public static DeviceInfoEntity Create(int n, Func<DeviceInfoEntity, bool> func, Func<DeviceInfoEntity, DeviceRuntime> _func, IAndroidDeviceInfoFactory that)
		{
			AndroidDevice androidDevice = new AndroidDevice();
			androidDevice.systemInfo = new DeviceInfoEntity.SystemInfo(that);
			androidDevice.deviceModel = that.fullFactoryName();
			androidDevice.os = that.os();
			androidDevice.factory = that.factory();
			androidDevice.modelName = that.modelName();
			androidDevice.deviceOS = new Android();
			androidDevice.pixelDensity = n;
			androidDevice.type = EFormFactor.Unknown;
			// Runtime is assigned before connectivity, so the connectivity function already sees
			// this record's runtime.
			androidDevice.runtime = _func.Invoke(androidDevice);
			androidDevice.isConnectedToInternet = func.Invoke(androidDevice);
			return androidDevice;
		}
	}
}
