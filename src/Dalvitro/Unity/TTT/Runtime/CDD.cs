/*
 * Drives a VBD, built from an asset container, through asset loading, two toggled states and
 * handicap application. HB records one toggled state and _isUpdateBallTransform records whether
 * ball updates are on. Each paired method checks its flag first, so a repeated call does nothing.
 * JB or OB loads the assets and switches both flags on, so one of them is expected to run first.
 * The handicap, root transform and ball transform are cached here and re-sent to HC whenever any
 * one of them changes.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CDD : IDisposable
    {
        private readonly VBD _gameMessageGenerator;
        private VCD _handicap;
        private bool _enabledIndicators;
        private bool _isUpdateBallTransform;
        private NAB _rootTransform;
        private NAB _ballTransform;

        public bool HB { get; private set; }

        public CDD(QD assetContainer)
        {
            _gameMessageGenerator = new VBD(assetContainer);
        }

        /// <summary>
        /// Runs only while HB is true. It clears HB and passes the current ball-update flag to VB.
        /// </summary>
        public void IB()
        {
            if (!HB)
            {
                return;
            }
            HB = false;
            _gameMessageGenerator.VB(_isUpdateBallTransform);
        }

        public void JB(MAB assetParameter)
        {
            JB(assetParameter.FB, assetParameter.HB, assetParameter.EB, assetParameter.GB);
        }

        /// <summary>
        /// Loads through WB and switches both flags on; OB does the same through XB.
        /// </summary>
        public void JB(string stadiumPrefabPath, string ballPrefabPath, int team1Side, int team2Side)
        {
            _gameMessageGenerator.WB(stadiumPrefabPath, ballPrefabPath, team1Side, team2Side);
            HB = true;
            _isUpdateBallTransform = true;
        }

        public void Dispose()
        {
            _gameMessageGenerator.Dispose();
        }

        /// <summary>
        /// Counterpart of IB: runs only while HB is false, sets it, and hands the same flag to YB.
        /// </summary>
        public void KB()
        {
            if (HB)
            {
                return;
            }
            HB = true;
            _gameMessageGenerator.YB(_isUpdateBallTransform);
        }

        /// <summary>
        /// Turns ball updates off once: it calls CC, then ZB with ApplyCurrentHandicap as the
        /// callback. That callback re-sends the cached handicap with false as the last argument.
        /// </summary>
        public void LB()
        {
            if (!_isUpdateBallTransform)
            {
                return;
            }
            _isUpdateBallTransform = false;
            _gameMessageGenerator.CC();
            _gameMessageGenerator.ZB(ApplyCurrentHandicap);
        }

        /// <summary>
        /// The first call after construction goes to FC and every later call goes to AC, because
        /// the flag is set after either branch and never cleared. NB shares this flag and follows
        /// the same pattern with GC and BC.
        /// </summary>
        public void MB()
        {
            if (_enabledIndicators)
            {
                _gameMessageGenerator.AC();
            }
            else
            {
                _gameMessageGenerator.FC();
            }
            _enabledIndicators = true;
        }

        public void NB()
        {
            if (_enabledIndicators)
            {
                _gameMessageGenerator.BC();
            }
            else
            {
                _gameMessageGenerator.GC();
            }
            _enabledIndicators = true;
        }

        public void OB(string stadiumPrefabPath, string ballPrefabPath, int team1Side, int team2Side)
        {
            _gameMessageGenerator.XB(stadiumPrefabPath, ballPrefabPath, team1Side, team2Side);
            HB = true;
            _isUpdateBallTransform = true;
        }

        /// <summary>
        /// Turns ball updates back on once, calling EC before DC.
        /// </summary>
        public void PB()
        {
            if (_isUpdateBallTransform)
            {
                return;
            }
            _isUpdateBallTransform = true;
            _gameMessageGenerator.EC();
            _gameMessageGenerator.DC();
        }

        /// <summary>
        /// Reuses the root and ball transforms stored last. They stay null until the three-argument
        /// overload, SB or TB sets them.
        /// </summary>
        public void QB(VCD handicap)
        {
            _handicap = handicap;
            _gameMessageGenerator.HC(handicap, _rootTransform, _ballTransform, true);
        }

        public void QB(VCD handicap, NAB rootTransform, NAB ballTransform)
        {
            _handicap = handicap;
            _rootTransform = rootTransform;
            _ballTransform = ballTransform;
            _gameMessageGenerator.HC(handicap, rootTransform, ballTransform, true);
        }

        /// <summary>
        /// Falls back to YCD(0, 0, 0, 0) when no handicap has been given. SB and TB apply the same
        /// fallback after replacing one transform.
        /// </summary>
        private void ApplyCurrentHandicap()
        {
            _gameMessageGenerator.HC(_handicap ?? new YCD(0, 0, 0, 0), _rootTransform, _ballTransform, false);
        }

        public void SB(NAB rootTransform)
        {
            _rootTransform = rootTransform;
            _gameMessageGenerator.HC(_handicap ?? new YCD(0, 0, 0, 0), _rootTransform, _ballTransform, false);
        }

        public void TB(NAB ballTransform)
        {
            _ballTransform = ballTransform;
            _gameMessageGenerator.HC(_handicap ?? new YCD(0, 0, 0, 0), _rootTransform, _ballTransform, false);
        }
    }
}
