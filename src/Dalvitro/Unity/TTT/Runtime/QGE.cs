using System;
using UnityEngine;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Limits the time of a game.
    /// </summary>
    public sealed class QGE : EN
    {
        /// <summary>
        /// The release fires once the time left falls 4500 ms below its value at freeze time; with
        /// 12000 ms left the threshold is 7500.
        /// </summary>
        private const int FreezeMargin = 4500;
        private readonly Func<int> _getTimeLeft;
        private readonly TLE _deviceClient;
        private readonly NLE _hostClient;
        private readonly VFB _gameTimer;
        private int _threshold;
        private Action _onThresholdReached;
        /// <summary>
        /// Initializes a new instance of the <see cref="QGE"/> class.
        /// </summary>
        /// <param name="actor">The actor associated with the instance.</param>
        /// <param name="gameTimer">The game timer.</param>
        /// <param name="deviceClient">The device client for the game.</param>
        /// <param name="hostClient">The host client for the game.</param>
        /// <param name="getTimeLeft">
        /// The function that gets the time left, in ms, of the game.
        /// </param>
        public QGE(RC actor, VFB gameTimer, TLE deviceClient, NLE hostClient, Func<int> getTimeLeft)
            : base(actor)
        {
            _gameTimer = gameTimer;
            _deviceClient = deviceClient;
            _hostClient = hostClient;
            _getTimeLeft = getTimeLeft;
        }
        /// <summary>
        /// Freezes the game timers.
        /// </summary>
        public void EN()
        {
            // Freezes the game side and adds ReleaseGame to the pending release, so a side frozen
            // earlier by FN is released too.
            _gameTimer.NB();
            _hostClient.YU();
            _onThresholdReached -= ReleaseGame;
            _onThresholdReached += ReleaseGame;
            StartCountdown();
        }
        /// <summary>
        /// Freezes the players' game timers.
        /// </summary>
        public void FN()
        {
            // Freezes the players' side and pairs it with ReleasePlayers; calling this after EN
            // adds to the pending release.
            _gameTimer.MB();
            _deviceClient.YU();
            _onThresholdReached -= ReleasePlayers;
            _onThresholdReached += ReleasePlayers;
            StartCountdown();
        }
        /// <inheritdoc />
        protected override void BK()
        {
            // Polled while the countdown runs; it stops itself before releasing so the release
            // runs only once.
            var timeLeft = _getTimeLeft();
            if (timeLeft > _threshold)
            {
                return;
            }
            WO();
            var release = _onThresholdReached;
            _onThresholdReached = null;
            release();
        }
        private void StartCountdown()
        {
            // Clamped at zero so a freeze near the end still has a reachable threshold, e.g. 3000
            // ms left gives 0 rather than -1500.
            _threshold = UJ.GB(_getTimeLeft() - FreezeMargin, 0);
            TO();
        }
        private void ReleasePlayers()
        {
            _gameTimer.OB();
            _deviceClient.AV();
        }
        private void ReleaseGame()
        {
            _gameTimer.PB();
            _hostClient.AV();
        }
    }
}
