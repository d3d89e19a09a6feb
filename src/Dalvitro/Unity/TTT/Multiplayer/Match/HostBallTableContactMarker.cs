/*
 * Gives read-only access to the base marker's world position and its visible flag, so callers can
 * read where the marker sits and whether it shows.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    public class HostBallTableContactMarker : BallTableContactMarker
    {
        public HostBallTableContactMarker(Ball.Colour ballColour) : base(ballColour)
        {
        }

        public Vector3 Position => instance.GameObject.transform.position;

        public bool Visible => visible;
    }
}
