/*
 * Tracks in-match play time with a Stopwatch and adds it to a total kept in PlayerPrefs. Save adds
 * only the time elapsed since the last save, so repeated saves do not count the same time twice.
 * Dispose pauses the stopwatch and saves.
 */
using System;
using System.Diagnostics;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class PlayTimeTracker : IDisposable
    {
        private const string PrefKey = "InMatchPlayTime";
        private readonly Stopwatch stopwatch;
        /// <summary>
        /// Stopwatch reading at the last Save, already added to TimePlayed.
        /// </summary>
        private TimeSpan lastSavedValue;

        public PlayTimeTracker()
        {
            stopwatch = new Stopwatch();
        }

        public void Start()
        {
            stopwatch.Start();
        }

        public void Pause()
        {
            stopwatch.Stop();
        }

        public void Save()
        {
            // For example, elapsed 30 s and lastSavedValue 10 s adds 20 s and moves lastSavedValue
            // to 30 s.
            var tempTotal = stopwatch.Elapsed;
            if (tempTotal == lastSavedValue) return;
            TimePlayed += tempTotal - lastSavedValue;
            lastSavedValue = tempTotal;
        }

        public void PauseAndSave()
        {
            Pause();
            Save();
        }

        public void Dispose()
        {
            PauseAndSave();
        }

        public long SessionElapsedMilliseconds
        {
            get { return stopwatch.ElapsedMilliseconds; }
        }

        /// <summary>
        /// Static and stored under one key, so all trackers share one total, which reads as zero
        /// until a value is stored.
        /// </summary>
        public static TimeSpan TimePlayed
        {
            get { return PlayerPrefsExtensions.GetTimeSpan(PrefKey, TimeSpan.Zero); }
            private set{ PlayerPrefsExtensions.SetTimeSpan(PrefKey, value); }

        }
    }
}
