/*
 * An immutable snapshot of bat and ball state handed to a strategy, plus x and z limits derived
 * from the collider bounds.
 */
using Dalvitro.Unity.TTT.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies
{
    public class CalculateTargetBatPositionParams
    {
        public CalculateTargetBatPositionParams(
            Vector3 batPos,
            Vector3 ballPos, Vector3 ballLaunchVelocity, Vector3 ballVelocity,
            Vector3 ballStrikePos, Vector3 ballTargetPos, ColliderData bounds,
            int endMultiplier)
        {
            BatPos = batPos;
            BallPos = ballPos;
            BallLaunchVelocity = ballLaunchVelocity;
            BallVelocity = ballVelocity;
            BallStrikePos = ballStrikePos;
            BallTargetPos = ballTargetPos;
            // Strategies compute a positive depth and multiply it by this value to place the bat
            // at the right end.
            EndMultiplier = endMultiplier;
            // The limits sit 1.8 units inside the bounds. A width of 10 gives MinX −3.2 and MaxX
            // 3.2, and a length of 20 gives MaxZ 8.2. There is no MinZ, so each strategy picks its
            // own lower depth.
            MinX = (bounds.Width / -2) + 1.8f;
            MaxX = (bounds.Width / 2) - 1.8f;
            MaxZ = (bounds.Length / 2) - 1.8f;
        }

        public Vector3 BallPos { get; private set; }
        public Vector3 BallStrikePos { get; private set; }
        public Vector3 BallTargetPos { get; private set; }
        public Vector3 BallLaunchVelocity { get; private set; }
        public Vector3 BallVelocity { get; private set; }
        public Vector3 BatPos { get; private set; }
        public int EndMultiplier { get; private set; }
        public float MaxX { get; private set; }
        public float MaxZ { get; private set; }
        public float MinX { get; private set; }
    }
}
