using System;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Represents a <see cref="VJE" /> of a table to a client.
    /// </summary>
    /// <typeparam name="A">The type of service that the table is based on.</typeparam>
    public abstract class WJE<A> : EN, VJE where A : RGE
    {
        /// <summary>
        /// Times in ms: a restart runs 20000 and the first game 60000.
        /// </summary>
        private const int RestartTime = 20000;

        private const int StartTime = 60000;
        private readonly XIB _context;
        private readonly Action _onReset;
        private readonly ZJE _deviceData;
        private readonly BKE _hostData;
        private readonly JJB _playerTwoClient;
        private readonly UFB _dataStore;
        private SJE _localPlayer;
        private UJE _timer;
        private TC _subscriptions;
        private TLE _deviceClient;
        private TJE _claimResolver;
        private NLE _hostClient;
        /// <summary>
        /// The facade to the data required for the table.
        /// </summary>
        protected A OE;
        private QGE _timeLimit;
        /// <inheritdoc />
        public float NO
        {
            get
            {
                // Elapsed is clamped at zero; with 60000 total and 15000 left this gives 0.75. A
                // total of zero would divide by zero.
                var total = _timer.PT;
                var left = _timer.QT;
                var elapsed = UJ.GB(total - left, 0);
                return (float)elapsed / total;
            }
        }
        /// <summary>
        /// Creates the facade to the data required for the table.
        /// </summary>
        /// <param name="context">Provides an entry point to the context of the game.</param>
        /// <param name="getProgress">The function getting the progress of the game.</param>
        /// <returns>The created facade.</returns>
        protected abstract A PO(XIB context, Func<float> getProgress);
        /// <summary>
        /// Creates the local player data facade.
        /// </summary>
        /// <param name="context">Provides an entry point to the context of the game.</param>
        /// <returns>The created facade.</returns>
        protected abstract SJE OO(XIB context);
        /// <summary>
        /// Initializes a new instance of the <see cref="WJE{A}"/> class.
        /// </summary>
        /// <param name="actor">The actor associated with the instance.</param>
        /// <param name="context">Provides an entry point to the context of the game.</param>
        /// <param name="dataStore">Provides an entry point to the game data store.</param>
        /// <param name="deviceData">The facade to the data required for the table.</param>
        /// <param name="hostData">The local device user service.</param>
        /// <param name="playerTwoClient">The cached local device user service.</param>
        /// <param name="onReset">The callback handling rest requests.</param>
        protected WJE(
            RC actor,
            XIB context,
            UFB dataStore,
            ZJE deviceData,
            BKE hostData,
            JJB playerTwoClient,
            Action onReset)
            : base(actor)
        {
            _context = context;
            _dataStore = dataStore;
            _deviceData = deviceData;
            _hostData = hostData;
            _playerTwoClient = playerTwoClient;
            _onReset = onReset;
        }
        /// <inheritdoc />
        public void MN(int value)
        {
            OE.NK(value);
        }
        /// <inheritdoc />
        public void DN(Action onStarted)
        {
            // Restart resets the player, sets the shorter 20000 ms timer and builds a new device
            // client before the data store starts.
            GQB.DQB.RPB.DB("Glass Table");
            _localPlayer.KO();
            _localPlayer.JT();
            _timer.PT = RestartTime;
            OE.DN();
            _deviceClient = new TLE(
                this,
                _context,
                _dataStore,
                _deviceData.GB,
                _deviceData.NB,
                OE.RQ,
                OnDeviceState,
                OnDeviceTap,
                OnDeviceReset);
            _timeLimit = new QGE(this, _dataStore.JL, _deviceClient, _hostClient, GetTimeLeft);
            _dataStore.KL(RestartTime, onStarted);
        }
        /// <inheritdoc />
        public void NN()
        {
            GQB.EB("Glass Table");
            _deviceClient.CM();
            _hostClient.CM();
            _timer.CM();
            // Subscriptions are created here, and MK disposes them, so NN must run before MK.
            _subscriptions = IJ.BB<TC>(new TC(), this);
            _context.QC<INE>(OnPlayerTwoTarget, _subscriptions);
            _context.QC<JNQ>(OnPlayerTwoClaimsTarget, _subscriptions);
            _context.QC<MNE>(OnPlayerTwoScore, _subscriptions);
        }
        /// <inheritdoc />
        public void TL()
        {
            // Creation order matters: the timer and facade must exist before the device client,
            // which takes OE.RQ.
            _localPlayer = OO(_context);
            _claimResolver = new TJE(this, GetClaimStart, ResolveClaim);
            _timer = new UJE(this, OnTimeLeftChanged);
            OE = PO(_context, GetProgress);
            _deviceClient = new TLE(
                this,
                _context,
                _dataStore,
                _deviceData.GB,
                _deviceData.NB,
                OE.RQ,
                OnDeviceState,
                OnDeviceTap,
                OnDeviceReset);
            _hostClient = new NLE(this, _context, _dataStore, _hostData, _playerTwoClient);

            // The timer and the stored game timer both start at 60000 ms so the displays agree.
            _timer.PT = StartTime;
            _dataStore.JL.SB(StartTime);

            _timeLimit = new QGE(this, _dataStore.JL, _deviceClient, _hostClient, GetTimeLeft);

            ON();
        }
        /// <inheritdoc />
        public void MK()
        {
            // The device client is cleared after disposing so later uses cannot reach the disposed
            // instance.
            _deviceClient.Dispose();
            _deviceClient = null;
            _hostClient.MK();
            _timer.MK();
            OE.MK();
            IJ.AB(_subscriptions);
        }
        private void OnDeviceReset()
        {
            _localPlayer.MT();
            _deviceData.QB.EB();
        }
        private void OnDeviceTap(Vector3 position)
        {
            // A tap with no current target counts as a miss.
            if (_localPlayer.GT == null)
            {
                MissTarget();
                return;
            }
            var target = _localPlayer.GT.GB;
            // The target is read before resetting the player, which may clear it.
            _localPlayer.KO();
            ClaimTarget(target);
        }
        /// <summary>
        /// Forbids further actions of the player after getting the time of a game.
        /// </summary>
        protected void TT()
        {
            _timeLimit.EN();
        }
        private void ClaimTarget(byte target)
        {
            var score = _deviceData.QB;
            // The score is updated before it is sent to the device, stored and announced to player
            // two.
            score.FB(OE.TQ(target));
            OE.EN(target, score.CB);
            _deviceClient.ZU(score.CB);
            _dataStore.JL.QB(score.DB);
            _context.OC<MNE>(new MNE(score.DB));
            _context.MC();
        }
        private void MissTarget()
        {
            var score = _deviceData.QB;
            _deviceClient.JV(score.CB);
            score.EB();
        }
        private void OnDeviceState(GKE state)
        {
            ApplyDeviceState(state);
        }
        private void OnPlayerTwoClaimsTarget(JNQ message)
        {
            var claimTime = _playerTwoClient.DB(message.ZE);
            FL.JB("P2ClaimsTarget:  {0:mm:ss.fff}  vs  {1:mm:ss.fff}", claimTime, VFG.AB);
            _localPlayer.LT(message.DF, message.EF, claimTime);
            if (_localPlayer.HT != null)
            {
                // The claim is resolved 10 ms later only when a competing claim start is present.
                _claimResolver.OT(VFG.AB.AddMilliseconds(10));
            }
        }
        /// <summary>
        /// Forbids further actions of the players after getting the time of a game.
        /// </summary>
        protected void YT()
        {
            _timeLimit.FN();
        }
        private void OnPlayerTwoScore(MNE message)
        {
            _hostData.QB.CB(message.GF);
            _dataStore.JL.RB(_hostData.QB.BB);
        }
        private void ResolveClaim(byte target)
        {
            _localPlayer.JT();
            OE.FN(target);
            _hostClient.ZU();
        }
        private void OnPlayerTwoTarget(INE message)
        {
            _localPlayer.NT(message.DF);
            if (_deviceClient.IV == null)
            {
                return;
            }
            ApplyDeviceState(_deviceClient.IV);
        }
        private void EndGame()
        {
            _dataStore.VL();
            _onReset();
        }
        private void OnTimeLeftChanged(int timeLeft)
        {
            _dataStore.UL(_deviceData.QB.DB, _hostData.QB.BB, NO);
            _dataStore.JL.SB(timeLeft);
            // Below 7000 ms the data store is told on every time change, not just once.
            if (timeLeft < 7000)
            {
                _dataStore.RL();
            }
            // The game ends only when time left equals exactly 0.
            if (timeLeft == 0)
            {
                EndGame();
            }
        }
        private void ApplyDeviceState(GKE state)
        {
            IKE target;
            // States naming an unknown target are ignored.
            if (!OE.UQ(state.AB, out target))
            {
                return;
            }
            _localPlayer.KT(target.NB, state.BB);
        }
        /// <summary>
        /// Handles the player gesture after detection on the device.
        /// </summary>
        /// <param name="gesture">The gesture performed by the player.</param>
        protected void DU(byte gesture)
        {
            OE.SQ(gesture);
        }
        /// <summary>
        /// Initializes the table.
        /// </summary>
        protected virtual void ON()
        {
        }
        /// <summary>
        /// Resends the full set of data of the game to all clients.
        /// </summary>
        protected void EU()
        {
            if (_deviceClient.IV == null)
            {
                return;
            }
            ApplyDeviceState(_deviceClient.IV);
        }
        /// <summary>
        /// Gets the starting point used in computation of the over time of the game.
        /// </summary>
        /// <returns>The starting point.</returns>
        private RJE GetClaimStart()
        {
            return _localPlayer.HT;
        }
        /// <summary>
        /// Gets the progress of the game depicted in the time left.
        /// </summary>
        /// <returns>The progress of the game.</returns>
        private float GetProgress()
        {
            // Progress is time left over 60000, so it runs from 1 down to 0 and exceeds 1 never
            // for the first game.
            return _timer.QT / (float)StartTime;
        }
        /// <summary>
        /// Gets the time, in ms, left of the game.
        /// </summary>
        /// <returns>The left time.</returns>
        private int GetTimeLeft()
        {
            return _timer.QT;
        }
    }
}
