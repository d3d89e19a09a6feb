/*
 * Sets up a cross-court drive. The factory keeps the forward speed and hands a fresh handler to
 * each request, and that handler supplies the shot speed from this value, a fixed spin whose z
 * sign follows the opponent's direction, and a target 2 units to one side at a random depth.
 */
using System;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    [ShortGameFactory]
    public sealed class CrossCourtDriveFactory : IShortGameFactory
    {
        private readonly float _forwardSpeed;

        public CrossCourtDriveFactory(float forwardSpeed)
        {
            _forwardSpeed = forwardSpeed;
        }

        public ITurnHandler GenerateTurnHandler()
        {
            return new CrossCourtDriveHandler(_forwardSpeed);
        }

    }

    public sealed class CrossCourtDriveHandler : DirectedShotHandler
    {
        public CrossCourtDriveHandler(float forwardSpeed) : base("Cross Court Drive Setup", forwardSpeed, PositionBall.Any)
        {
        }

        protected override float GetSpeed(PlayerInfo opponent)
        {
            return forward.ClampedLerp(10, 15);
        }
        protected override IBallAnimation GetSpinRange(PlayerInfo opponent, Vector3 cBallDir)
        {
            return new SpinAnimation(0.02f, 15, new Vector3(0f, 0.05f, 0.1f * opponent.Direction));
        }

       
        protected override Vector3 PreferedDirection(PlayerInfo opponent)
        {
            var x = 2f;
            if (opponent.Left)
            {
                // The x offset flips to the other side when the opponent is on the left.
                x = x.Reverse();
            }
     
            // Depth is random between 2.25 and 0.2 short of the court depth, then signed against
            // the opponent's direction.
            var backward = UnityEngine.Random.Range(2.25f, depth - 0.2f);
            return new Vector3(x, 2.498f, backward * -opponent.Direction);
        }
    }
}
