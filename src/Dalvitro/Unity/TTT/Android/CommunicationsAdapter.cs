/*
 * Opens an email draft through a Java helper object, which the constructor creates once and each
 * OpenEmail call then reuses.
 */
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android {
	public class CommunicationsAdapter : ICommunicationsAdapter {
		readonly AndroidJavaObject adapter;
		const string sendEmail = "SendEmail";

		public CommunicationsAdapter() {
			// Attaches the calling thread to the Java VM so the JNI object construction below can
			// succeed.
			AndroidJNI.AttachCurrentThread();
			adapter = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.CommsAdapter");
		}

		public void OpenEmail(string to, string subject, string body) {
			adapter.CallStatic(sendEmail, to, subject, body);
		}
	}
}
