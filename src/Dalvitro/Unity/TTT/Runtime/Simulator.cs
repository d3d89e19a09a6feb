/*
 * Builds a Simulator record from a platform info factory, with SimulatorOS as its OS marker. Pixel
 * density comes from the caller, and runtime and connectivity come from the supplied functions.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class Simulator : DeviceInfoEntity
	{
		public Simulator()
		{
		}

		public static DeviceInfoEntity Create(int n, Func<DeviceInfoEntity, bool> func, Func<DeviceInfoEntity, DeviceRuntime> _func, IPlatformDeviceInfoFactory that)
		{
			Simulator simulator = new Simulator();
			simulator.systemInfo = new DeviceInfoEntity.SystemInfo(that);
			simulator.deviceModel = that.fullFactoryName();
			simulator.os = that.os();
			simulator.factory = that.factory();
			simulator.modelName = that.modelName();
			simulator.deviceOS = new SimulatorOS();
			simulator.pixelDensity = n;
			simulator.type = EFormFactor.Unknown;
			// Runtime is set before connectivity, so the connectivity function can read it.
			simulator.runtime = _func.Invoke(simulator);
			simulator.isConnectedToInternet = func.Invoke(simulator);
			return simulator;
		}
	}
}
