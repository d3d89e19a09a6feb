/*
 * Chooses which DeviceInfoEntity subclass to build from Unity's current platform and passes the
 * caller's pixel density and functions through unchanged. Each platform factory is held as a
 * delegate and invoked only on the branch taken, so factories for other platforms are never
 * created. The checks run in a fixed order: Android, then iPhone, then editor or macOS player, and
 * a factory-less unknown record for anything else.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	[Keep]
	public sealed class DeviceInfoEntityFactory : IDeviceInfoEntityFactory
	{
		/// <summary>
		/// These are delegates rather than instances, so each platform's info factory is built only
		/// when its branch is chosen.
		/// </summary>
		private readonly Func<IAndroidDeviceInfoFactory> _androidFactory;
		private readonly Func<IDeviceInfoFactoryOS> _iosFactory;
		private readonly Func<IDeviceInfoFactory> _desktopFactory;

		public DeviceInfoEntityFactory(Func<IAndroidDeviceInfoFactory> androidFactory, Func<IDeviceInfoFactoryOS> iosFactory, Func<IDeviceInfoFactory> desktopFactory)
		{
			_androidFactory = androidFactory;
			_iosFactory = iosFactory;
			_desktopFactory = desktopFactory;
		}

		public DeviceInfoEntity Create(int n, Func<DeviceInfoEntity, bool> func, Func<DeviceInfoEntity, DeviceRuntime> _func)
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				return AndroidDevice.Create(n, func, _func, _androidFactory.Invoke());
			}
			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				return DeviceSalesable.Create(n, func, _func, _iosFactory.Invoke());
			}
			// macOS standalone players share the editor branch and become unity_editor records.
			if (Application.isEditor || Application.platform == RuntimePlatform.OSXPlayer)
			{
				return unity_editor.Create(n, func, _func, _desktopFactory.Invoke());
			}
			// Every other platform, such as a Windows standalone player, gets an unknown record
			// with default SystemInfo and no factory data.
			return unknown.Create(n, func, _func);
		}
	}
}
