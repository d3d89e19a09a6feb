/*
 * Fallback device record built without any info factory. Its model, OS and maker strings stay
 * null, and it gets a default SystemInfo whose memorySize is 0.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class unknown : DeviceInfoEntity
	{
		public unknown()
		{
		}

		public static DeviceInfoEntity Create(int n, Func<DeviceInfoEntity, bool> func, Func<DeviceInfoEntity, DeviceRuntime> _func)
		{
			unknown unknown = new unknown();
			unknown.systemInfo = default(DeviceInfoEntity.SystemInfo);
			unknown.deviceOS = new Unknown();
			unknown.pixelDensity = n;
			unknown.type = EFormFactor.Unknown;
			// Connectivity is computed before runtime, so the connectivity function sees runtime
			// unset.
			unknown.isConnectedToInternet = func.Invoke(unknown);
			unknown.runtime = _func.Invoke(unknown);
			return unknown;
		}
	}
}
