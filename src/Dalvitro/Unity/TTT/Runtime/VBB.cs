/*
 * Debug uploader. DB starts the FB coroutine at most once per 3000 ms, measured on CMF.AB. FB
 * waits for the end of the frame, captures the screen as JPEG and reads every .log file in the
 * logs folder under the persistent data path. It posts them with the machine name, a local
 * timestamp and GNB.RB to a fixed HTTP endpoint, then logs the error or completion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class VBB
	{
		private DateTime AB;

		private static string BB()
		{
			Environment.MachineName.ToLower();
			string ip = "10.0.0.48";
			return JK.BB("http://{0}:62413", ip);
		}

		private static byte[] CB()
		{
			int width = Screen.width;
			int height = Screen.height;
			Texture2D texture = new Texture2D(width, height, TextureFormat.RGB24, false);
			// ReadPixels copies from the current render target, which is why FB waits for the end
			// of the frame first.
			texture.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
			texture.Apply();
			byte[] jpg = texture.EncodeToJPG();
			UnityEngine.Object.Destroy(texture);
			return jpg;
		}

		public void DB()
		{
			if ((CMF.AB - AB).TotalMilliseconds < 3000.0)
			{
				return;
			}
			// The time is updated before the upload starts, so a failed upload also blocks new
			// attempts for 3 seconds. AB starts at DateTime.MinValue, so the first call passes.
			AB = CMF.AB;
			AK.AB(FB());
		}

		private IList<TBB> EB()
		{
			string logDirectory = Path.Combine(Application.persistentDataPath, "logs");
			List<TBB> list = new List<TBB>();
			// Directory.GetFiles throws when the logs folder does not exist, and each file is read
			// fully into memory.
			string[] files = Directory.GetFiles(logDirectory, "*.log");
			foreach (string text in files)
			{
				FileInfo fileInfo = new FileInfo(text);
				byte[] content = File.ReadAllBytes(text);
				TBB logFile = new TBB();
				logFile.BB = fileInfo.Name;
				logFile.AB = content;
				list.Add(logFile);
			}
			return list;
		}

		private IEnumerator FB()
		{
			yield return new WaitForEndOfFrame();
			string timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
			WWWForm form = new WWWForm();
			form.AddField("device", Environment.MachineName);
			form.AddField("timestamp", timestamp);
			form.AddField("version", GNB.RB.ToString());
			form.AddBinaryData("screenshot", CB(), "screenshot.jpg", "image/jpg");
			foreach (TBB logFile in EB())
			{
				form.AddBinaryData(logFile.BB, logFile.AB, logFile.BB);
			}
			WWW request = new WWW(BB(), form);
			yield return request;
			TL.IB(string.IsNullOrEmpty(request.error) ? "Finished Uploading" : request.error);
		}

	    private sealed class TBB
		{
			public byte[] AB;

			public string BB;
		}
	}
}
