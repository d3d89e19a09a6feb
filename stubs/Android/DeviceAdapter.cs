// Stands in for the Java side of the Android plugin: the device is the machine that runs the game.
using System;
using System.Globalization;

namespace AndroidPlugins
{
	public class DeviceAdapter
	{
		public string GetDevice()
		{
			return Environment.OSVersion.Platform.ToString();
		}

		public string GetDeviceId()
		{
			return Environment.MachineName;
		}

		public string GetLanguage()
		{
			return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
		}

		public string GetManufacturer()
		{
			return Environment.OSVersion.Platform.ToString();
		}

		public string GetModel()
		{
			return Environment.OSVersion.VersionString;
		}

		public long GetTotalSystemMemory()
		{
			return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;
		}
	}
}
