/*
 * Collision callback type that receives the ball and a CollidableObjects value for what it hit.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors
{
    public delegate void BallCollided(IBall ball, CollidableObjects collidedWith);
}
