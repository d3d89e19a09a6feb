/*
 * Abstract bat that adds a facing value, hit and position events, a target and a line check on top
 * of MFB. Both event delegates start as static no-op handlers, so raising them needs no null check
 * even with no subscribers. TO writes two coordinates and then reports VL to position listeners.
 */
using Dalvitro.Unity.TTT.Runtime.Patch;
using Dalvitro.Unity.TTT.Runtime.Remote;
using Dalvitro.Unity.TTT.Runtime.Data;
using Dalvitro.Unity.TTT.Runtime.Layer;
using Dalvitro.Unity.TTT.Runtime.Life;
using Dalvitro.Unity.TTT.Runtime.State;
using Lanrimex.Unity.Runtime;
using Lanrimex.Unity.Runtime.Child;
using Lanrimex.Unity.Runtime.Cache;
using Lanrimex.Unity.Runtime.Config;
using Lanrimex.Unity.Runtime.Foundation;
using Lanrimex.Unity.Runtime.Resource;
using System;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// 배트를 기반으로 하는 추상 객체.
    /// </summary>
    public abstract class OFB : MFB, NFB
    {
        /// <summary>
        /// Given as direction; it multiplies the distance in SO, so the sign of the result depends
        /// on it.
        /// </summary>
        protected readonly int VD;

        protected System.Action<FJD> WD;
        private System.Action<UnityEngine.Vector3> positionHandler;

        private APB target;

        private static System.Action<FJD> emptyHitHandler;

        private static System.Action<UnityEngine.Vector3> emptyPositionHandler;

        protected OFB(int batId, int skinNumber, UnityEngine.Vector3 position, string instanceId, int direction, string suffix = null, WJ layer = null) : base(batId, skinNumber, position, instanceId, suffix, layer)
        {
            // The no-op delegates are created once, on the first construction, and shared by every
            // instance.
            if (emptyHitHandler == null)
            {
                emptyHitHandler = IgnoreHit;
            }

            WD = emptyHitHandler;

            if (emptyPositionHandler == null)
            {
                emptyPositionHandler = IgnorePosition;
            }

            positionHandler = emptyPositionHandler;

            VD = direction;
            KM(0f);
        }

        public event System.Action<FJD> QO
        {
            add { WD += value; }
            remove { WD -= value; }
        }

        /// <summary>
        /// 배트 위치를 반환하는 이벤트 핸들러.
        /// </summary>
        public event System.Action<UnityEngine.Vector3> WS
        {
            add { positionHandler += value; }
            remove { positionHandler -= value; }
        }

        /// <summary>
        /// 해당하는 field 값을 반환한다.
        /// </summary>
        public APB RO
        {
            get { return target; }
            set { target = value; }
        }

        /// <summary>
        /// 해당하는 field 값을 변경한다.
        /// </summary>
        public float XS
        {
            set { ZJ.VB(this.OD, value, true); }
        }

        public virtual bool SO(float line)
        {
            var expected = -1;
            var tolerance = 0.05f;
            var distance = (GM - line) * VD;
            return GK.BB(distance, expected, tolerance);
        }

        protected override UnityEngine.Vector3 OO()
        {
            // The inner model sits 0.22 below the bat root. The base constructor calls OO, and C#
            // dispatches to this override there, so the offset holds from the first build.
            return new UnityEngine.Vector3(0, -0.22f, 0);
        }

        public void TO(float first, float second)
        {
            EM = first;
            GM = second;
            // Listeners receive VL only after both EM and GM are updated.
            positionHandler(VL);
        }

        private static void IgnoreHit(FJD hit)
        {
        }

        private static void IgnorePosition(UnityEngine.Vector3 position)
        {
        }
    }
}
