/*
 * Records timing lines in memory against a Stopwatch and passes them to M.Log when Dump runs.
 * Start must run first, because it creates the list and stopwatch every other method uses.
 * StartNew does this for a fresh logger, but the lazily created Instance still needs Start. The
 * last field holds the previous reading, which Mark and both log methods update.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity
{
    public class TimeLogger
    {
        private static TimeLogger instance;

        private Stopwatch stopwatch;

        private List<string> list;

        private long last;

        public static TimeLogger Instance
        {
            get { return instance ?? (instance = new TimeLogger()); }
        }

        public static TimeLogger StartNew()
        {
            var timer = new TimeLogger();
            timer.Start();
            return timer;
        }

        public void Start()
        {
            list = new List<string>(100);
            stopwatch = Stopwatch.StartNew();
        }

        public void Clear()
        {
            last = 0;
            list.Clear();
            stopwatch.Reset();
            stopwatch.Start();
        }

        public void Dump()
        {
            foreach (var item in list)
                M.Log(item);

            list.Clear();
        }

        public void DumpAndClear()
        {
            Dump();
            Clear();
        }

        public void LogDeltaMilliseconds(string format)
        {
            var now = stopwatch.ElapsedMilliseconds;
            var delta = now - last;
            last = now;

            // The format is filled with one number; readings of 120 and then 150 ms log a delta of
            // 30.
            list.Add(format.Fill(delta));
        }

        public void LogElapsedMilliseconds(string format)
        {
            last = stopwatch.ElapsedMilliseconds;
            list.Add(format.Fill(last));
        }

        public void Mark()
        {
            last = stopwatch.ElapsedMilliseconds;
        }
    }
}
