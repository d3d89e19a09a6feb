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
    /// Same flow as LKB but it builds the special models; only activation gates the body.
    /// </summary>
    public sealed class NKB : BEB, IDisposable
    {
        private readonly SZB    terrainType;
        private readonly string assetPath;
        private bool            isActivated;
        private WJB             body;

        #region Overrides of IDisposable

        public void Dispose()
        {
            UJ.AB(body);
        }

        #endregion

        public NKB(SZB type, string assetpath)
        {
            terrainType = type;
            assetPath = assetpath;
            isActivated = false;
            // GB starts true before activation.
            GB = true;
        }

        /// <summary> Am I currently supporting driving on this terrain type? </summary>
        public bool GB { get; private set; }

        /// <summary> Player not driving (whatever), returning an empty model. </summary>
        public WDB HB(
            string tag,
            SKD color,
            ADD   typeOfBack,
            NFB   locker)
        {
            return new ZDB();
        }

        /// <summary> Returns the actual model once activated. </summary>
        public WDB IB(
            string tag,
            SKD color,
            ADD   typeOfBack
        )
        {
            // Before activation it returns a placeholder, and no body is built.
            if (!isActivated) return new WLB(tag, color, typeOfBack);

            // Each call replaces the body; only the last one is released by Dispose.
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
            // The exit message depends on activation alone.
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
            // Terrain BB and CB have their own models; every other value uses AKB.
            switch (terrainType)
            {
                case SZB.BB:
                    return new YLB();
                case SZB.CB:
                    return new KKB();
                default:
                    return new AKB();
            }
        }
    }
}
