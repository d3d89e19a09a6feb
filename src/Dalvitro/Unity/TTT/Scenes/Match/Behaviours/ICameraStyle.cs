/*
 * Camera style that receives the ball through a write-only property and can be reset.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Behaviours
{
    public interface ICameraStyle
    {
        IBall Ball { set; }

        void Reset();
    }
}
