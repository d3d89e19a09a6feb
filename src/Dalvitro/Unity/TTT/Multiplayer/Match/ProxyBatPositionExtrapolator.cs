/*
 * Samples an IBat's position on every LateUpdate, keeping the current and the previous sample, and
 * reports how far the bat has moved since the older sample. Dispose unhooks the LateUpdate
 * handler.
 */
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    public class ProxyBatPositionExtrapolator : IDisposable
    {
        private readonly IBat bat;
        private Vector3? lastPos;
        private Vector3? pos;

        public ProxyBatPositionExtrapolator(IBat bat)
        {
            this.bat = bat;
            Context.Eventing.LateUpdate += OnLateUpdate;
        }

        private void OnLateUpdate()
        {
            lastPos = pos;
            pos = bat.Position;
        }

        public void Dispose()
        {
            Context.Eventing.LateUpdate -= OnLateUpdate;
        }

        /// <summary>
        /// Until two late updates have run there is no older sample, so the bat's absolute position
        /// is returned instead of a difference.
        /// </summary>
        public Vector3 GetDelta()
        {
            if (!lastPos.HasValue)
            {
                return bat.Position;
            }
            var lastPosVal = lastPos.Value;
            return bat.Position - lastPosVal;
        }
    }
}
