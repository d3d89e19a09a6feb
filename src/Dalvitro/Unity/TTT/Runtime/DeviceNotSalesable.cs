/*
 * Builds a DeviceNotSalesable record from a platform info factory. It takes the same steps as the
 * Android builder but assigns NotSalesableOS as the OS marker. Pixel density comes from the
 * caller, and runtime and connectivity come from the supplied functions.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DeviceNotSalesable : DeviceInfoEntity
	{
		public DeviceNotSalesable()
		{
		}

		public static DeviceInfoEntity Create(int n, Func<DeviceInfoEntity, bool> func, Func<DeviceInfoEntity, DeviceRuntime> _func, IPlatformDeviceInfoFactory that)
		{
			DeviceNotSalesable deviceNotSalesable = new DeviceNotSalesable();
			deviceNotSalesable.systemInfo = new DeviceInfoEntity.SystemInfo(that);
			deviceNotSalesable.deviceModel = that.fullFactoryName();
			deviceNotSalesable.os = that.os();
			deviceNotSalesable.factory = that.factory();
			deviceNotSalesable.modelName = that.modelName();
			deviceNotSalesable.deviceOS = new NotSalesableOS();
			deviceNotSalesable.pixelDensity = n;
			deviceNotSalesable.type = EFormFactor.Unknown;
			// Runtime is set first, so the connectivity function can read it.
			deviceNotSalesable.runtime = _func.Invoke(deviceNotSalesable);
			deviceNotSalesable.isConnectedToInternet = func.Invoke(deviceNotSalesable);
			return deviceNotSalesable;
		}
	}
}
