/*
 * Builds the record for the editor and macOS players. It fixes deviceModel, maker and model name,
 * takes OS and memory size from a desktop info factory and pixel density from the caller, and uses
 * the supplied functions for runtime and connectivity.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class unity_editor : DeviceInfoEntity
	{
		public unity_editor()
		{
		}

		public static DeviceInfoEntity Create(int n, Func<DeviceInfoEntity, bool> func, Func<DeviceInfoEntity, DeviceRuntime> _func, IDeviceInfoFactory that)
		{
			unity_editor unity_editor = new unity_editor();
			unity_editor.systemInfo = new DeviceInfoEntity.SystemInfo(that);
			unity_editor.deviceModel = "unity_editor";
			unity_editor.os = that.os();
			unity_editor.factory = "Unity";
			unity_editor.modelName = "Editor";
			unity_editor.deviceOS = new Editor();
			unity_editor.pixelDensity = n;
			unity_editor.type = EFormFactor.Unknown;
			// Runtime is assigned first, so the connectivity function can read it.
			unity_editor.runtime = _func.Invoke(unity_editor);
			unity_editor.isConnectedToInternet = func.Invoke(unity_editor);
			return unity_editor;
		}
	}
}
