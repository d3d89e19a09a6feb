/*
 * Builds store links from a Java object. The constructor gets the package name from Java method a.
 * JB and MB each pass two URLs for one package to Java method a: the market prefix plus the
 * package, and the web prefix plus the package. MB uses the Google Play services package instead
 * of this app's package.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class VRD : URD, EV
	{
		private readonly AndroidJavaObject javaObject;

		private readonly string servicesPackage;

		private readonly string marketUrlPrefix;

		private readonly string packageName;

		private readonly string webUrlPrefix;

		public string KB
		{
			get;
			private set;
		}

		public string LB
		{
			get;
			private set;
		}

		public VRD()
		{
			AndroidJNI.AttachCurrentThread();
			javaObject = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.ad", new object[0]);
			packageName = javaObject.CallStatic<string>("a");
			servicesPackage = "com.google.android.gms";
			marketUrlPrefix = "market://details?id=";
			webUrlPrefix = "http://play.google.com/store/apps/details?id=";
			KB = "Play Store";
			LB = "Play Store";
		}

		public void JB()
		{
			javaObject.CallStatic("a", marketUrlPrefix + packageName, webUrlPrefix + packageName);
		}

		public void MB()
		{
			javaObject.CallStatic("a", marketUrlPrefix + servicesPackage, webUrlPrefix + servicesPackage);
		}
	}
}
