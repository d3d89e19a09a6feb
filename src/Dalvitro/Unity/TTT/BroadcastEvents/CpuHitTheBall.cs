/*
 * Broadcast event that keeps only the runtime type of the given CPU shot, not the shot itself; a
 * null shot throws.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots;

namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    public class CpuHitTheBall : IBroadcastEvent
    {
        public CpuHitTheBall(ICpuShot shot)
        {
            ShotType = shot.GetType();
        }

        public Type ShotType { get; private set; }
    }
}
