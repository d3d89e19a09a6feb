/*
 * Holds a knockdown round's settings: a prefab name, a target count, a start level and a finish
 * callback. Its SC override sets IC to a loader that looks up the prefab by _prefabName through
 * XQ.WQ.OQ.LQ.KB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KnockdownItem : MBC
    {
        private readonly string _prefabName;
        private int _targetCount;
        private Action<QHC> _onFinished;
        private int _startLevel;

        /// <summary>
        /// Passed to QHC when a round is set up, and reported with XB through the result's QC call.
        /// </summary>
        public int TargetCount
        {
            get { return _targetCount; }
            private set { _targetCount = value; }
        }

        /// <summary>
        /// KnockdownMode.WC invokes this callback with the round's QHC before it calls base.WC.
        /// </summary>
        public Action<QHC> OnFinished
        {
            get { return _onFinished; }
            set { _onFinished = value; }
        }

        /// <summary>
        /// KnockdownView passes this to ManyStarPaths as the first level's index, and the paths
        /// wrap back to it after the last level.
        /// </summary>
        public int StartLevel
        {
            get { return _startLevel; }
            private set { _startLevel = value; }
        }

        protected override void SC()
        {
            IC = new Func<NN>(LoadPrefab);
        }

        private NN LoadPrefab()
        {
            return XQ.WQ.OQ.LQ.KB(_prefabName);
        }
    }
}
