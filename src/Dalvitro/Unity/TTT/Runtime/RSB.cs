/*
 * Places a WKD pointer at a position on a given layer and attaches an HHD effect. The effect's BB
 * runs each time BD.AD.JC fires. DB, EB and FB drive the pointer through ZJ with iTween easing.
 * Dispose removes the JC handler and releases the pointer.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RSB : IDisposable
    {
        readonly WKD pointer;

        public Vector3 CB
        {
            get
            {
                return pointer.VL;
            }
            set
            {
                pointer.VL = value;
            }
        }

        readonly HHD pointerEffect;

        /// <summary>
        /// Subscribes to BD.AD.JC, so every instance must be disposed to remove Refresh from that
        /// event.
        /// </summary>
        public RSB(int layer, Vector3 position)
        {
            pointer = new WKD(layer, 0, new LFB(), true, null);

            pointer.VL = position;

            ZJ.VB(pointer, 0, true);

            pointerEffect = new HHD(pointer);

            pointerEffect.CB();

            BD.AD.JC += Refresh;
        }

        public void Dispose()
        {
            BD.AD.JC -= Refresh;

            UJ.AB(pointer);
        }

        public void DB(float time, int count, float? delay = null)
        {
            ZJ.EB(pointer, count, null, iTween.EaseType.linear, delay, true, iTween.LoopType.none, null, time, null, null);
        }

        /// <summary>
        /// Stops the pointer's running tweens with ZJ.XB first, so the new ZJ.JB call toward target
        /// does not compete with them. onComplete is passed through.
        /// </summary>
        public void EB(float time, Vector3 target, iTween.EaseType easeType = iTween.EaseType.linear, Action onComplete = null)
        {
            ZJ.XB(pointer, true);

            ZJ.JB(pointer, null, easeType, null, null, target, time, null, null, null, null, iTween.LoopType.none, onComplete, null);
        }

        /// <summary>
        /// Like EB, clears running tweens first, then calls ZJ.EB with 1f over the given time.
        /// </summary>
        public void FB(float time)
        {
            ZJ.XB(pointer, true);

            ZJ.EB(pointer, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, time, null, null);
        }

        void Refresh()
        {
            pointerEffect.BB();
        }
    }
}
