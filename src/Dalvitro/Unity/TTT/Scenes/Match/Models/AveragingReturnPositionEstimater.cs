/*
 * Estimates where the opponent's next return will land by averaging recent ball positions across
 * the table (x) and in depth (z). RecordShot pushes each shot into two four-slot histories, and
 * Estimate reads their averages and blends them with complacency and the end multiplier.
 * RecordPointComplete pushes the default position back into both histories, so each point starts
 * from the same estimate.
 */
using System.Linq;
using Dalvitro.Unity.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    public class AveragingReturnPositionEstimater : IReturnPositionEstimater
    {
        private const int HISTORY_SIZE = 4;

        private readonly Vector3 defaultPosition;
        private readonly CircularList<float> historyX;
        private readonly CircularList<float> historyZ;

        public AveragingReturnPositionEstimater()
        {
            historyX = new CircularList<float>(HISTORY_SIZE);
            historyZ = new CircularList<float>(HISTORY_SIZE);
            // The default sits at table centre (x 0), at the computer bat's starting height, 5.496
            // deep.
            defaultPosition = new Vector3(0, SetData.Cpu.Bat.StartingPosition.y, 5.496f);
            // Seeds both histories with the default so Estimate has values before any shot is
            // recorded.
            Reset();
        }

        public Vector3 Estimate(float complacency, int endMultiplier)
        {
            // Complacency scales the averaged x toward the centre: an average of 2 with
            // complacency 0.5 gives 1, and complacency 0 always gives 0.
            var x = EstimateX() * complacency;
            // Histories hold positive depths only, so endMultiplier puts the result on the correct
            // side of the net.
            var z = complacency.UnitScaleToRange(defaultPosition.z, EstimateZ()) * endMultiplier;
            return new Vector3(x, defaultPosition.y, z);
        }

        public void RecordPointComplete()
        {
            Reset();
        }

        public void RecordShot(Vector3 ballPos)
        {
            var x = ballPos.x.Collar(-2.5f, 2.5f);
            // Abs puts shots from either end on one positive depth scale before Collar bounds them
            // to 3 to 11.496.
            var z = ballPos.z.Abs().Collar(3f, 11.496f);
            historyX.Add(x);
            historyZ.Add(z);
        }

        private float EstimateX()
        {
            var list = historyX.ToList();
            if (list.Count == 0) return defaultPosition.x;
            return list.Average();
        }

        private float EstimateZ()
        {
            var list = historyZ.ToList();
            if (list.Count == 0) return defaultPosition.z;
            return list.Average();
        }

        private void Reset()
        {
            for (var i = 0; i < HISTORY_SIZE; i++)
            {
                historyX.Add(defaultPosition.x);
                historyZ.Add(defaultPosition.z);
            }
        }
    }
}
