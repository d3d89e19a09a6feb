/*
 * Tracks ball x and z samples in two OJ<float> buffers created with 4, and uses their averages to
 * build a target position. The constructor and EB seed each buffer with four copies of the default
 * x and z, which are 0 and 5.496. FB adds one sample to each buffer per call: goal.x goes through
 * GK.EB with bounds -2.5 and 2.5, and GK.AB of goal.z goes through GK.EB with bounds 3 and 11.496.
 * Every position DB returns uses the default y read from VED.FED.EED.AB.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SCD : NWB
    {
        private readonly Vector3 _defaultBallPosition;
        private readonly OJ<float> _lastTrackedBallX;
        private readonly OJ<float> _lastTrackedBallZ;
        
        public SCD()
        {
            _lastTrackedBallX = new OJ<float>(4);
            _lastTrackedBallZ = new OJ<float>(4);
            _defaultBallPosition = new Vector3(0, VED.FED.EED.AB.y, 5.496f);
            
            ResetSamples();
        }

        private void ResetSamples()
        {
            for (int i = 0; i < 4; i++)
            {
                _lastTrackedBallX.EB(_defaultBallPosition.x);
                _lastTrackedBallZ.EB(_defaultBallPosition.z);
            }
        }

        /// <summary>
        /// x is the average x times ballX. z is GK.WB of ballX, the default z and the average z,
        /// times powerFraction. Because powerFraction is an int, 0 gives a z of 0 and 1 leaves
        /// GK.WB's result unchanged.
        /// </summary>
        public Vector3 DB(float ballX, int powerFraction)
        {
            float x = AverageX() * ballX;
            float z = GK.WB(ballX, _defaultBallPosition.z, AverageZ()) * powerFraction;
            return new Vector3(x, _defaultBallPosition.y, z);
        }

        public void EB()
        {
            ResetSamples();
        }

        public void FB(Vector3 goal)
        {
            float ballX = GK.EB(goal.x, -2.5f, 2.5f);
            float ballZ = GK.EB(GK.AB(goal.z), 3f, 11.496f);

            _lastTrackedBallX.EB(ballX);
            _lastTrackedBallZ.EB(ballZ);
        }
        
        private float AverageX()
        {
            // LINQ's Average throws on an empty sequence, so an empty list falls back to the
            // default x; AverageZ does the same for z.
            IList<float> samples = _lastTrackedBallX.GB();
            if (samples.Count == 0)
            {
                return _defaultBallPosition.x;
            }
			return samples.Average();
        }
        
        private float AverageZ()
        {
            IList<float> samples = _lastTrackedBallZ.GB();
            if (samples.Count == 0)
            {
                return _defaultBallPosition.z;
            }
            return samples.Average();
        }
    }
}
