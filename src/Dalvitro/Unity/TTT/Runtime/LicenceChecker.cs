/*
 * Wraps an Android licence adapter. The constructor attaches the thread and initialises the Java
 * side, EB starts a check and FB reads back a status integer. FUD exposes this through MBB: BB
 * starts the check, and CB always reports true.
 */
using Dalvitro.Unity.TTT.Android.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface GUD
	{
		void EB();
		int FB();
	}

	public sealed class HUD : GUD
	{
		private readonly AndroidJavaObject adapter;

		private static string AdapterClassName = "uk.co.lanrimex.TableTennisTouch.PlayPlugin.Adapters.LicenceAdapter";
		private static string InitialiseMethodName = "InitialiseFromUnity";
		private static string GetStatusMethodName = "GetStatus";

		public HUD()
		{
			AndroidJNI.AttachCurrentThread();

			adapter = new AndroidJavaObject(AdapterClassName);
			// Initialisation runs in the constructor, so it has already happened before EB or FB
			// can be called on this instance.
			adapter.CallStatic(InitialiseMethodName);
		}

		public void EB()
		{
			adapter.CallStatic("BeginCheck");
		}

		public int FB()
		{
			return adapter.CallStatic<int>(GetStatusMethodName);
		}
	}

	public sealed class FUD : MBB
	{
		private readonly GUD licenceChecker;

		public FUD(GUD a)
		{
			licenceChecker = a;
		}
		
		public bool CB { get { return true; } }
		
		public void BB()
		{
			licenceChecker.EB();
		}
	}
}
