/*
 * Turns the CPU bat's movement between the opponent's hit and its own hit into pressure values on
 * the x and z axes. RecordOpponentHitBall stores the bat position and restarts the stopwatch.
 * RecordPlayerHitBall divides the distance moved on each axis by the elapsed milliseconds, and
 * Calculate compares the results with composure to build an immutable Pressure. Pause and Resume
 * stop and restart the stopwatch so paused time is not counted.
 */
using System.Diagnostics;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    public class Pressure
    {
        public Pressure(bool inX, bool inZ, bool underPressure)
        {
            InX = inX;
            InZ = inZ;
            UnderPressure = underPressure;
        }

        public bool InX { get; private set; }
        public bool InZ { get; private set; }
        public bool UnderPressure { get; private set; }
    }

    public class PressureCalculator
    {
        private Vector3 cpuBatPositionAtOpponentHit;

        private Stopwatch stopwatch;
        private float xPressure;
        private float zPressure;

        public PressureCalculator()
        {
            stopwatch = new Stopwatch();
        }

        public Pressure Calculate(float composure)
        {
            // Exceeding composure on an axis sets InX or InZ, but UnderPressure is only true when
            // a roll also beats composure times 0.5. At composure 0.8 that happens on about 60
            // percent of calls.
            var inX = xPressure > composure;
            var inZ = zPressure > composure;

            //Tense up sometimes if we are under pressure
            if (Random.Range(0f, 1f) > (composure * 0.5f) && (inX || inZ))
                return new Pressure(inX, inZ, true);

            return new Pressure(inX, inZ, false);
        }

        public void Pause()
        {
            stopwatch.Stop();
        }

        public void RecordOpponentHitBall(Vector3 batPosition)
        {
            cpuBatPositionAtOpponentHit = batPosition;
            stopwatch.Reset();
            stopwatch.Start();
            xPressure = 0;
            zPressure = 0;
        }

        public void RecordPlayerHitBall(ICpuBat cpuBat)
        {
            var x = cpuBat.Position.x - cpuBatPositionAtOpponentHit.x;
            var z = cpuBat.Position.z - cpuBatPositionAtOpponentHit.z;

            stopwatch.Stop();

            //Speed
            var time = stopwatch.ElapsedMilliseconds;
            xPressure = x.Abs() / time;
            zPressure = z.Abs() / time;

            //Normalise for sanity
            xPressure /= 10f; //Smaller number = more pressure
            zPressure /= 16f; //Because running is faster than changing x
        }

        public void Resume()
        {
            stopwatch.Start();
        }
    }
}
