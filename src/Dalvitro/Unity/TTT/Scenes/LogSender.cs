/*
 * Gathers diagnostics and posts them as a multipart form to a fixed HTTP endpoint. The form holds
 * the machine name, a local timestamp, the config version, a JPEG screenshot and every .log file
 * under persistentDataPath/logs. Send throttles uploads to one per three seconds and starts the
 * upload coroutine. The coroutine waits for the end of the frame before capturing, then logs
 * either the request error or a success message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Dalvitro.Unity.Extensions;
using UnityEngine;
using Application = UnityEngine.Application;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;
using UtcClock = Lanrimex.Core.UtcClock;

namespace Dalvitro.Unity.TTT.Scenes
{
  public class LogSender
  {
    private class Log
    {
      public byte[] Bytes;
      public string Name;
    }

    private static string GetEndPoint()
    {
      var machineName = Environment.MachineName.ToLower();
      var url = "10.0.0.48";
      return "http://{0}:62413".Fill(url);
    }

    /// <summary>
    /// ReadPixels copies from the current render target, so this must run after rendering, which is
    /// why UploadData waits for end of frame. The texture is destroyed after encoding to release
    /// it.
    /// </summary>
    private static byte[] TakeScreenshot()
    {
      var width = Screen.width;
      var height = Screen.height;
      var texture2D = new Texture2D(width, height, TextureFormat.RGB24, false);

      texture2D.ReadPixels(new Rect(0, 0, width, height), 0, 0);
      texture2D.Apply();

      var bytes = texture2D.EncodeToJPG();
      Object.Destroy(texture2D);

      return bytes;
    }

    /// <summary>
    /// Starts at DateTime.MinValue, so the first Send always uploads.
    /// </summary>
    private DateTime last;

    public void Send()
    {
      // With calls at 0 s and 2.5 s, the second returns early. A call at 3.1 s uploads and resets
      // the window.
      if ((UtcClock.Now - last).TotalMilliseconds < 3000) return;
      last = UtcClock.Now;

      UploadData().Asynchronously();
    }

    private IList<Log> GetLogs()
    {
      var logDir = Path.Combine(Application.persistentDataPath, "logs");
      var logs = new List<Log>();

      // Directory.GetFiles throws if the logs directory does not exist.
      foreach (var path in Directory.GetFiles(logDir, "*.log"))
      {
        var info = new FileInfo(path);
        var bytes = File.ReadAllBytes(path);

        logs.Add(new Log { Name = info.Name, Bytes = bytes });
      }

      return logs;
    }

    private IEnumerator UploadData()
    {
      yield return new WaitForEndOfFrame();

      // Local time, unlike the UTC clock used for throttling.
      var timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");

      var form = new WWWForm();
      form.AddField("device", Environment.MachineName);
      form.AddField("timestamp", timestamp);
      form.AddField("version", Config.Version.ToString());
      form.AddBinaryData("screenshot", TakeScreenshot(), "screenshot.jpg", "image/jpg");

      foreach (var log in GetLogs())
      {
        // Each log becomes its own form field, named after its file.
        form.AddBinaryData(log.Name, log.Bytes, log.Name);
      }

      var res = new WWW(GetEndPoint(), form);
      // Waits for the request to finish. An empty error string means the upload succeeded.
      yield return res;

      M.Log(string.IsNullOrEmpty(res.error) ? "Finished Uploading" : res.error);
    }
  }
}
