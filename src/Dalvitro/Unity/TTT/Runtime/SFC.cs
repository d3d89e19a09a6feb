/*
 * Runs one game session. It builds the movement object, the player, a state machine and a DGC for
 * the four wave sides, then reacts to FEC lifecycle overrides, state-machine events and state
 * messages. DD and FD switch the state machine, movement, hitables, player and spawners between
 * two modes together, and ED starts the staggered spawner restart. Player death, rewards and stage
 * clears pass through a TFC. That TFC calls OnDeath only after a player death has armed it and a
 * later reward, stage clear or second pause fires it. The boss count from HF drives both the wave
 * controllers and a post-process value.
 */
using System;
using System.Collections;
using Dalvitro.Unity.TTT.Core;
using Dalvitro.Unity.TTT.DTO.Settings;
using Dalvitro.Unity.TTT.Dependencies;
using Dalvitro.Unity.TTT.Runtime.Dependencies;
using Dalvitro.Unity.TTT.Serializer;
using Dalvitro.Unity.TTT.Settings;
using P31RestKit;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SFC : FEC
    {
        private readonly HFC _config;

        private readonly TFC _entity;
        private readonly CH _hitables;
        private readonly IJD _movable;

        private readonly System.Action _onGameLost;

        private readonly System.Action _onGameWin;

        private readonly XR _postProcessData;

        private readonly DGC _waveController;

        private int _currentBossCount;

        private LHD _player;
        private AGC _stateMachine;

        public SFC(HFC config, System.Action onGameWin, System.Action onGameLost,
            System.Action onWaveFailed, System.Action onBossSpawned,
            System.Action onBossCleared)
        {
            _config = config;
            _onGameWin = onGameWin;
            _onGameLost = onGameLost;
            _hitables = new CH();

            // HP starts at config.XC, the same value HandleNewGame later assigns to CP.
            _movable = new IJD(config.TC)
                {
                    HP = config.XC
                };
            _entity = new TFC(OnDeath);
            // Argument order decides which overlay each side triggers. DGC binds the boss-spawned
            // overlay to bottom and left, and the boss-cleared overlay to top. Every overlay also
            // disarms _entity.
            _waveController = new DGC(config, () => CreateOverlayHandler(onWaveFailed),
                () => CreateOverlayHandler(onBossSpawned),
                () => CreateOverlayHandler(onBossCleared));
            // InitPlayer reads _waveController.MB, so it must run after the DGC is built.
            InitPlayer(config.PC);
            InitState();

            _postProcessData = ES.MB.AE(false);
        }

        public void GF()
        {
            _waveController.SB();
        }

        /// <summary>
        /// The count is stored for OnDeath's comparison and sets the post-process RB to 1 + points
        /// / 30 (float division). For example, 15 points give 1.5 and 0 points give 1.
        /// </summary>
        public void HF(int points)
        {
            _currentBossCount = points;

            _waveController.TB(points);

            _postProcessData.RB = 1f + points / 30f;
        }

        /// <summary>
        /// Hands _movable to LLD.HLD.FB.JW and registers the state-message handlers. It then starts
        /// the state machine and calls LB on each spawner through DGC.UB.
        /// </summary>
        protected override void BD()
        {
            LLD.HLD.FB.JW = _movable;
            LLD.HLD.FB.QW(BPB.CB);

            ZKD.FB = true;

            RemoveCrosshairBounds();

            _stateMachine.YB();
            _waveController.UB();
        }

        protected override void CD()
        {
            UJ.AB(_postProcessData);
            UJ.AB(_hitables);
            UJ.AB(_movable);
            UJ.AB(_player);
            UJ.AB(_waveController);
        }

        /// <summary>
        /// DD and FD mirror each other. DD sets AFC and turns the spawners' _canUpdate on through
        /// DGC.QB; FD sets BFC and turns it off through DGC.RB.
        /// </summary>
        protected override void DD()
        {
            _stateMachine.AC(new AFC());

            _movable.BQ();
            _hitables.BB();

            _player.LD();
            _waveController.QB();
        }

        protected override IEnumerator ED(System.Action callback)
        {
            // The callback runs right after the coroutine is handed to AK.AB, without waiting for
            // its one-second staggered starts.
            AK.AB(_waveController.PB());

            callback();
            yield break;
        }

        protected override void FD()
        {
            _stateMachine.AC(new BFC());

            _movable.FQ();
            _hitables.CB();

            _player.ND();
            _waveController.RB();
        }

        protected override void GD()
        {
            _player.OD();
        }

        private void RemoveCrosshairBounds()
        {
            // New-game and reward messages are registered with true and the five death states with
            // false. One handler instance serves all five death states.
            LLD.KLD.JLD.LB.IM<JDD>().WJ(HandleNewGameState, true);
            LLD.KLD.JLD.FB.IM<KDD>().WJ(HandleRewardState, true);

            QD[] listOfDeathStates =
            {
                LLD.KLD.JLD.HB,
                LLD.KLD.JLD.SB,
                LLD.KLD.JLD.TB,
                LLD.KLD.JLD.UB,
                LLD.KLD.JLD.VB
            };

            FDD callback = HandleDeathStates;

            foreach (QD deathState in listOfDeathStates)
            {
                deathState.IM<IDD>().WJ(callback, false);
            }
        }

        private void InitState()
        {
            // All four handlers are attached before TB is called on the state machine.
            _stateMachine = new AGC();
            _stateMachine.UB += new BGC(WhenStageCleared);
            _stateMachine.VB += new BGC(WhenPreAllEnemiesClear);
            _stateMachine.WB += new BGC(WhenPostAllEnemiesClear);
            _stateMachine.XB += new BGC(WhenPreBossesClear);
            _stateMachine.TB();
        }

        private void InitPlayer(int playerType)
        {
            var metaData = new VFD("Player1", 0)
                {
                    TB = new TCD(UCD.AB, 1)
                };
            var playerInput = new IFC();
            // The player receives DGC.MB through XJC.ZB, and MB's lambda reads each side's QB anew
            // on every call.
            _player = new LHD(metaData, playerInput, new LFB(), playerType,
                JPB.VB.XB, XJC.ZB(_waveController.MB), true);

            _player.PD(_movable);
            // Player death leads to HandlePaused, which arms _entity so that a later reward or
            // stage clear calls OnDeath.
            _player.HD += HandlePlayerDeath;

            playerInput.GE();
            playerInput.TE();
        }

        private void HandleGameRewarded()
        {
            // DGC ignores this point unless WhenPreBossesClear has activated it and
            // WhenStageCleared has not yet deactivated it.
            _waveController.VB(_movable.VL);

            _stateMachine.AC(new XEC());

            // EFC.BB supplies the new WL.BB and, through its out parameter, the rest position
            // stored in NP; LP is reset to null alongside.
            var origineatedPosition = EFC.BB(out Vector3 restPosition,
                _config.BD, 
                _movable.MP,
                _movable.VL, 
                _movable.WL.BB, 
                _movable.GP);
            _movable.WL.BB = origineatedPosition;
            _movable.LP = null;
            _movable.NP = restPosition;

            // Calls OnDeath only if a player death armed _entity and no overlay has disarmed it
            // since; then disarms.
            _entity.EB();
        }

        private void HandleNewGame()
        {
            _movable.CP = _config.XC;
            _stateMachine.AC(new YEC());
        }

        private void HandleRestOver()
        {
            _stateMachine.AC(new WEC());
        }

        private void HandlePaused()
        {
            _movable.YP();

            _stateMachine.AC(new CFC());
            // CallNext runs before arming, so a second pause with no reset in between fires
            // OnDeath once.
            _entity.CB();
        }

        private void OnDeath()
        {
            // _currentBossCount is private and set only in HF, so the reset below happens only
            // when _onGameLost leads to HF(0). For example, 3 before and 0 after passes, while 0
            // before never does.
            int previousScore = _currentBossCount;
            _onGameLost();

            if (previousScore > 0 && _currentBossCount == 0)
            {
                ES.MB.RB().WB(0f);
            }
        }

        private void CreateOverlayHandler(System.Action background = null)
        {
            // Disarms _entity without firing, so a pending OnDeath is dropped once any overlay
            // shows.
            _entity.FB();
            HG.BB(background);

            _postProcessData.WB(0f);
        }

        private void WhenStageCleared()
        {
            // DGC.VB is deactivated first. _entity.DB then fires OnDeath only if a player death is
            // still armed.
            _waveController.OB();
            PlayEndSequence(0.5f);
            HG.BB(_onGameWin);
            _entity.DB();

            ES.MB.HD().WB(0f);
        }

        private void WhenPreAllEnemiesClear()
        {
            TL.IB("Hung");
            PlayEndSequence(0f);
        }

        private void WhenPostAllEnemiesClear()
        {
            _player.JD(new JFC());
        }

        private void WhenPreBossesClear()
        {
            // CP drops to 0.8, and DGC is activated so HandleGameRewarded can pass points to the
            // sides from now on.
            _movable.CP = 0.8f;
            _player.JD(new LID());

            _waveController.NB();
        }

        /// <summary>
        /// StopMovable is paired with delay and StopStateMachine with delay + 0.5. From
        /// WhenStageCleared that gives 0.5 and 1.0; from WhenPreAllEnemiesClear, 0 and 0.5.
        /// </summary>
        private void PlayEndSequence(float delay)
        {
            _player.JD(new BJD());
            _hitables.EB(delay, StopMovable);
            _hitables.EB(delay + 0.5f, StopStateMachine);
        }

        /// <summary>
        /// These wrappers adapt the message and player-death signatures to parameterless handlers
        /// and ignore their arguments.
        /// </summary>
        private void HandleNewGameState(FJD state, KHD message)
        {
            HandleNewGame();
        }

        private void HandleRewardState(FJD state, KHD message)
        {
            HandleGameRewarded();
        }

        private void HandleDeathStates(FJD state, KHD message)
        {
            HandleRestOver();
        }

        private void HandlePlayerDeath(FJD state)
        {
            HandlePaused();
        }

        private void StopMovable()
        {
            _movable.DQ();
            _movable.KM(0f);
        }

        private void StopStateMachine()
        {
            _stateMachine.YB();
        }
    }
}
