/*
 * Chooses which body to show on a seat from a condition callback that is invoked anew on every HB,
 * IB and KB call, never cached. When it returns true, HB wraps a new idle body in QKB and IB wraps
 * a new active body in OMB, and both set GB to false. When it returns false they return ZDB or WLB
 * and set GB back to true. The terrain type picks the body class. KB publishes XKB or YKB by the
 * same test, so a condition that changes between calls can make these results disagree.
 */
using System;
using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;
using P31RestKit;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MKB : BEB, IDisposable
    {
        private readonly string     assetPath;
        private readonly Func<bool> condition;
        private readonly SZB        terrainType;
        private WJB                 body;

        #region Overrides of IDisposable

        public void Dispose()
        {
            UJ.AB(body);
        }

        #endregion

        /// <summary>
        /// GB starts true before any call; a null callback makes the first Invoke throw a
        /// NullReferenceException.
        /// </summary>
        public MKB(SZB type, string assetpath, Func<bool> callback)
        {
            terrainType = type;
            assetPath = assetpath;
            condition = callback;
            GB = true;
        }

        /// <summary> Am I currently supporting driving on this terrain type? </summary>
        public bool GB { get; private set; }

        #region Overrides of BEB

        /// <summary> Returns the idle model when the condition holds, otherwise an empty model. </summary>
        public WDB HB(
            string tag,
            SKD color,
            ADD   typeOfBack,
            NFB   locker2)
        {
            if (condition.Invoke())
            {
                GB = false;

                // Each true result replaces the body field, so Dispose reaches only the latest
                // body.
                body = CreateIdleBody();

                return new QKB(color, typeOfBack, body);
            }
            GB = true;

            return new ZDB();
        }

        /// <summary> Returns the actual model when the condition holds. </summary>
        public WDB IB(
            string tag,
            SKD color,
            ADD   typeOfBack)
        {
            if (condition.Invoke())
            {
                GB = false;

                body = CreateActiveBody();

                return new OMB(tag, assetPath, color, typeOfBack, body);
            }
            GB = true;

            return new WLB(tag, color, typeOfBack);
        }

        /// <summary> Notify the enter of a seat model. </summary>
        public void JB()
        {
            BD.AD.OC<UDB>(new UDB());
        }

        /// <summary> Notify the exit of a seat model. </summary>
        public void KB()
        {
            // JB always publishes UDB, while this choice follows the condition at the moment of
            // the call.
            if (condition.Invoke()) 
                BD.AD.OC<XKB>(new XKB());
            else
                BD.AD.OC<YKB>(new YKB());
        }

        /// <summary>
        /// For SZB.CB and the default case, the idle and active classes (IKB/JKB, YJB/ZJB) share
        /// mesh, materials and placement and differ only in their HB and JB offsets.
        /// </summary>
        private WJB CreateIdleBody()
        {
            switch (terrainType)
            {
                case SZB.BB:
                    return new AMB();
                case SZB.CB:
                    return new IKB();
                default:
                    return new YJB();
            }
        }

        private WJB CreateActiveBody()
        {
            switch (terrainType)
            {
                case SZB.BB:
                    return new BMB();
                case SZB.CB:
                    return new JKB();
                default:
                    return new ZJB();
            }
        }

        #endregion
    }
}
