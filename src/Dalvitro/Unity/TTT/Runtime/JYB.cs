/*
 * Measures how fast a point moved in x and z from a start point to a target, then tests those
 * speeds against a threshold. GB records the start, resets and starts the stopwatch and zeroes
 * both speeds. FB pauses the stopwatch, IB resumes it, and HB stops it and derives the speeds that
 * EB reads. Until HB runs, both speeds stay 0, so EB reports no exceedance for a non-negative
 * threshold.
 */
using System.Diagnostics;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JYB
    {
        private Vector3 startPosition;
        private readonly Stopwatch stopwatch;
        private float lateralSpeed;
        private float depthSpeed;
        public JYB()
        {
            stopwatch = new Stopwatch();
        }

        public IYB EB(float threshold)
        {
            var lateralExceeded = lateralSpeed > threshold;
            var depthExceeded = depthSpeed > threshold;
            // The random gate passes when a draw between 0 and 1 beats half the threshold; with a
            // threshold of 0.6, the draw must exceed 0.3.
            var triggered = Random.Range(0f, 1f) > threshold * 0.5f;
            if (!triggered) return new IYB(lateralExceeded, depthExceeded, false);
            return lateralExceeded || depthExceeded ? new IYB(lateralExceeded, depthExceeded, true) : new IYB(lateralExceeded, depthExceeded, false);
        }

        public void FB()
        {
            stopwatch.Stop();
        }

        public void GB(Vector3 position)
        {
            startPosition = position;
            stopwatch.Reset();
            stopwatch.Start();
            lateralSpeed = 0;
            depthSpeed = 0;
        }

        public void HB(PKD target)
        {
            var lateralDistance = target.VL.x - startPosition.x;
            var depthDistance = target.VL.z - startPosition.z;
            stopwatch.Stop();
            var elapsedMilliseconds = stopwatch.ElapsedMilliseconds;
            // This is distance per elapsed millisecond. For example, x moving from 1 to 4 over 100
            // ms gives 0.03 before GK.AB and the divide by 10; depth divides by 16.
            lateralSpeed = GK.AB(lateralDistance / elapsedMilliseconds) / 10f;
            depthSpeed = GK.AB(depthDistance / elapsedMilliseconds) / 16f;
        }

        public void IB()
        {
            stopwatch.Start();
        }
    }
}
