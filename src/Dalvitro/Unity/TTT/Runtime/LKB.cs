using System;
using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;
using P31RestKit;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Model source that shows a body only after LB or MB has been called.
    /// </summary>
    public sealed class LKB : BEB, IDisposable
    {
        private readonly string assetPath;
        private readonly SZB    terrainType;
        private bool            isActivated;
        private WJB             body;

        #region Overrides of IDisposable

        public void Dispose()
        {
            UJ.AB(body);
        }

        #endregion

        public LKB(SZB type, string assetpath)
        {
            terrainType = type;
            assetPath = assetpath;
            isActivated = false;
            // GB starts true even before activation.
            GB = true;
        }

        /// <summary> Am I currently supporting driving on this terrain type? </summary>
        public bool GB { get; private set; }

        #region Overrides of BEB

        /// <summary> Player not driving (whatever), returning an empty model. </summary>
        public WDB HB(
            string tag,
            SKD color,
            ADD   typeOfBack, 
            NFB   locker
        )
        {
            return new ZDB();
        }

        /// <summary> Returns the actual model once activated. </summary>
        public WDB IB(
            string tag,
            SKD color,
            ADD   typeOfBack)
        {
            // Before activation it returns a placeholder, and no body is built.
            if (!isActivated) return new WLB(tag, color, typeOfBack);

            // A new body replaces the field on each call; only the last one is released by
            // Dispose.
            body = CreateBody();

            return new OMB(tag, assetPath, color, typeOfBack, body); 
        }

        /// <summary> Notify the enter of a seat model. </summary>
        public void JB()
        {
            BD.AD.OC<UDB>(new UDB());
        }

        /// <summary> Notify the exit of a seat model. </summary>
        public void KB()
        {
            // The exit message depends only on activation, not on GB.
            if (isActivated)
                BD.AD.OC<XKB>(new XKB());
            else
                BD.AD.OC<YKB>(new YKB());
        }

        /// <summary> I can drive. </summary>
        public void LB()
        {
            isActivated = true;
            GB = true;
        }

        /// <summary> I cannot drive. </summary>
        public void MB()
        {
            // MB also activates, so a model is shown even though GB is false.
            isActivated = true;
            GB = false;
        }

        private WJB CreateBody()
        {
            // Terrain BB and CB have their own models; every other value uses XJB.
            switch (terrainType)
            {
                case SZB.BB:
                    return new ZLB();
                case SZB.CB:
                    return new HKB();
                default:
                    return new XJB();
            }
        }

        #endregion
    }
}
