/*
 * Exposes app metadata and native logging through one Java helper object created in the
 * constructor. The app version is read only once and then cached in a field for later calls.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android {
	public class MetaAdapter : IMetaAdapter {
		private readonly AndroidJavaObject javaObject;
		private const string className = "uk.co.lanrimex.TableTennisTouch.plugin.Adapters.MetaAdapter";
		private const string getVersionName = "GetVersionName";
		private const string logInfo = "LogInfo";
		private const string logWarning = "LogWarning";
		private const string logError = "LogError";
		private Version version;

		public MetaAdapter() {
			AndroidJNI.AttachCurrentThread();
			javaObject = new AndroidJavaObject(className);
		}

		/// <summary>
		/// Parses the helper's version name with System.Version, so "1.4.2" gives 1.4.2. A
		/// single-part name such as "3", or a failed call, falls back to 0.2, and that fallback is
		/// cached too.
		/// </summary>
		public Version GetAppVersion() {
			if (version != null) {
				return version;
			}
			try {
				var versionName = javaObject.CallStatic<string>(getVersionName);
				version = new Version(versionName);
			} catch (Exception) {
				version = new Version(0, 2);
			}
			return version;
		}

		public string GetDoFUrl() {
			return "https://app.adjust.com/TRACKER_TOKEN";
		}

		public void Log(string msg) {
			javaObject.CallStatic(logInfo, msg);
		}

		public void LogWarning(string msg) {
			javaObject.CallStatic(logWarning, msg);
		}

		public void LogError(string msg) {
			javaObject.CallStatic(logError, msg);
		}
	}
}
