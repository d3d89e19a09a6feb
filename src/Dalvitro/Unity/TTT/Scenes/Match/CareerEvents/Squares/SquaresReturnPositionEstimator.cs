/*
 * Supplies a fixed return-position estimate that ignores its inputs, and recording shots or
 * completed points changes nothing.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    public class SquaresReturnPositionEstimator : IReturnPositionEstimater
    {
        public Vector3 Estimate(float complacency, int endMultiplier)
        {
            // Gives the same point on every call, whatever complacency or endMultiplier hold.
            return new Vector3(-2, 3.5f, 5.5f);
        }

        public void RecordPointComplete()
        {

        }

        public void RecordShot(Vector3 ballPos)
        {
        }
    }
}
