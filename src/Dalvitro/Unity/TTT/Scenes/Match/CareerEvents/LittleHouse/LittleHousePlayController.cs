/*
 * Runs one Little House career event on the table: the human player serves and hits a ball that
 * must land in a target house placed by a scenario. ShowScenario builds the house, walls, dudes
 * and bonus strategy, and OnBegin hooks collision detectors onto the shared match colliders. Each
 * collision then becomes a rules event or a strategy call. The rules object answers with Foul,
 * HouseEntered, Hung, InPlay and ServeWhenReady, and the ones that end a point go through
 * TidyUpAfterPoint before the caller's callbacks run. Pause and resume are passed on to every
 * moving part, and the scenery is resumed separately in OnResumeVisual.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Rules;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using BallColour = Dalvitro.Unity.TTT.Scenes.Match.Widgets.Ball.Colour;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class LittleHousePlayController : TimedEventPlayController
    {
        private readonly Ball ball;
        /// <summary>
        /// Passed through to HumanPlayerController; CreatePlayer runs in the constructor after this
        /// field is set.
        /// </summary>
        private readonly int batIndex;
        private readonly IList<LittleDude> currentDudes;
        private readonly IList<LittleWall> currentWalls;

        /// <summary>
        /// onBonus and onPenalty are not called here directly; ShowScenario hands them to each new
        /// strategy, and OnBallHitLittleDude reports dude hits to that strategy.
        /// </summary>
        private readonly Action<int>        onBonus;
        private readonly Action             onFoul;

        private readonly Action             onHouseEntered;
        private readonly Action<int>        onPenalty;
        private readonly Action             onTimeout;
        private readonly ISoundEffect       soundEffect;
        private readonly ILittleHouseStrategyProvider strategyProvider;
        /// <summary>
        /// Started when the ball crosses the net; if its Ttl runs out, OnTimeout ends the point.
        /// Each public ShowScenario call sets Ttl from the scenario.
        /// </summary>
        private readonly BallTimeToLiveDetector timeToLiveDetector;
        /// <summary>
        /// Runs the delayed reset in TidyUpAfterPoint, so pausing the group also holds back that
        /// reset.
        /// </summary>
        private readonly TimerGroup         timers;
        private readonly WitnessBall        witnessBall;
        private readonly WitnessCam         witnessCam;
        /// <summary>
        /// Replaced, together with strategy, by every ShowScenario call. A scenario must be shown
        /// before OnBegin, OnPause or any collision, because they all use house or strategy.
        /// </summary>
        private LittleHouse                 house;
        private readonly IMaterialis        littleHouseGlassMaterial;
        private readonly IMaterialis        littleHouseMaterial;
        private HumanPlayerController       playerController;
        private LittleHouseRules            rules;
        private ILittleHouseStrategy        strategy;
        /// <summary>
        /// Every collision component added to the shared colliders is kept here so that
        /// RemoveDetectors can destroy them on dispose.
        /// </summary>
        private readonly List<Component>    detectors = new List<Component>();

        public LittleHousePlayController(int batIndex, ILittleHouseStrategyProvider strategyProvider,
            BallColour ballColour, Action onFoul, Action onTimeout, Action onHouseEntered,
            Action<int> onBonus, Action<int> onPenalty)
        {
            // Order matters: the ball exists before CreatePlayer hands it to the player
            // controller, and both materials are retained before any ShowScenario builds a house
            // from them; OnDispose releases them.
            this.batIndex = batIndex;
            this.strategyProvider = strategyProvider;
            this.onFoul = onFoul;
            this.onTimeout = onTimeout;
            this.onHouseEntered = onHouseEntered;
            this.onBonus = onBonus;
            this.onPenalty = onPenalty;
            timers = new TimerGroup();
            ball = new Ball(ballColour);
            witnessBall = new WitnessBall(ball);
            littleHouseMaterial = new Materialis(Assets.Shaders.SelfIllumColourMultiplier,
                Assets.Textures.CareerMode.LittleHouse).Retain();
            littleHouseGlassMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum,
                Assets.Textures.CareerMode.LittleHouseGlassAndShadow).Retain();
            CreatePlayer();
            ConfigureRules();
            // Played when the ball enters the house.
            soundEffect = Effects.TargetHit(false);
            currentDudes = new List<LittleDude>();
            currentWalls = new List<LittleWall>();
            timeToLiveDetector = new BallTimeToLiveDetector(OnTimeout);
            witnessCam = new WitnessCam();
        }

        public void ShowScenario(LittleHouseScenario scenario)
        {
            // Disposes the previous scenario's house, walls, dudes and strategy before the private
            // overload builds new ones, so repeated scenarios do not pile objects up in the scene.
            house.DisposeIfNotNull();
            currentWalls.ForEach(w => w.DisposeIfNotNull());
            currentDudes.ForEach(d => d.DisposeIfNotNull());
            currentWalls.Clear();
            currentDudes.Clear();
            strategy.DisposeIfNotNull();
            // Set before the private overload runs, so that the next serve uses this scenario's
            // time-to-live.
            timeToLiveDetector.Ttl = scenario.BallTtl;
            ShowScenario(scenario, false);
            strategy.Begin();
            witnessCam.Show(house, scenario.WitnessCam);
        }

        /// <summary>
        /// Builds the scenario with the dudes hidden. It does not clear earlier objects, begin the
        /// strategy or show the witness camera.
        /// </summary>
        public void ShowScenarioForIntro(LittleHouseScenario scenario)
        {
            ShowScenario(scenario, true);
        }

        /// <summary>
        /// Colliders are added here rather than in the constructor; OnDispose removes the detector
        /// components from the shared table colliders again.
        /// </summary>
        protected override void OnBegin()
        {
            ConfigureColliders();
            rules.Reset();
            strategy.Begin();
        }

        protected override void OnDispose()
        {
            // Releases the materials retained in the constructor. RemoveDetectors strips this
            // controller's components from the shared colliders, so later collisions no longer
            // call into it.
            littleHouseMaterial.ReleaseIfNotNull();
            littleHouseGlassMaterial.ReleaseIfNotNull();
            currentDudes.ForEach(d => d.DisposeIfNotNull());
            currentWalls.ForEach(w => w.DisposeIfNotNull());
            timeToLiveDetector.DisposeIfNotNull();
            witnessBall.DisposeIfNotNull();
            house.DisposeIfNotNull();
            witnessCam.DisposeIfNotNull();
            strategy.DisposeIfNotNull();
            RemoveDetectors();
            soundEffect.DisposeIfNotNull();
            timers.DisposeIfNotNull();
            ball.DisposeIfNotNull();
            playerController.DisposeIfNotNull();
        }

        protected override void OnPause()
        {
            // The rules hear about the pause first. The house, dudes and walls are paused here but
            // resumed only in OnResumeVisual, not in OnResume.
            rules.HandleEvent(new EventPaused());
            ball.Pause();
            timers.PauseAll();
            playerController.Pause();
            strategy.Pause();
            timeToLiveDetector.Pause();
            house.Pause();
            currentDudes.ForEach(d => d.Pause());
            currentWalls.ForEach(d => d.Pause());
            witnessCam.Pause();
        }

        protected override IEnumerator OnPreCountdown(Action onComplete)
        {
            // WaitForSeconds is Unity's, so this is 0.4 seconds. After it the dudes appear one by
            // one: dude j is enabled at 1 + j and flashed at 1.5 + j, so three dudes enable at 1,
            // 2 and 3 and flash at 1.5, 2.5 and 3.5.
            yield return new WaitForSeconds(0.4f);
            strategy.PreCountDown();
            for (var i = 0; i < currentDudes.Count; i++)
            {
                // A copy of i for each iteration. The for variable is shared by all the lambdas,
                // so without j each one would see the final count and index past the list.
                var j = i;
                Wait.For(1 + j).Then(() =>
                {
                    currentDudes[j].Enable();
                });
                Wait.For(1.5f + j).Then(() =>
                {
                    currentDudes[j].Flash();
                });
            }
            // onComplete runs as soon as the waits are scheduled, not after the last dude has
            // flashed.
            onComplete();
        }

        protected override void OnResume()
        {
            rules.HandleEvent(new EventResumed());
            ball.Resume();
            timers.ResumeAll();
            playerController.Resume();
            strategy.Resume();
            timeToLiveDetector.Resume();
            witnessCam.Resume();
        }

        protected override void OnResumeVisual()
        {
            playerController.ResumeVisual();
            house.ResumeVisual();
            currentDudes.ForEach(d => d.ResumeVisual());
            currentWalls.ForEach(d => d.ResumeVisual());
        }

        private void RemoveDetectors()
        {
            foreach (var d in detectors)
            {
                // Unity objects that are already destroyed compare equal to null, so components
                // destroyed along with their GameObject are skipped.
                if (d != null) UnityEngine.Object.Destroy(d);
            }
            detectors.Clear();
        }

        private void ConfigureColliders()
        {
            // NearSide and FarSide report table bounces to the rules; NetDivide only starts the
            // time-to-live detector.
            var nearSide = Instances.Match.Colliders.NearSide.AddComponent<NearSideCollisionDetector>();
            nearSide.Configure((b, cw) => OnBallHitNearSide(), true);
            detectors.Add(nearSide);
            var farSide = Instances.Match.Colliders.FarSide.AddComponent<FarSideCollisionDetector>();
            farSide.Configure((b, cw) => OnBallHitFarSide(), true);
            detectors.Add(farSide);
            var netDivide = Instances.Match.Colliders.NetDivide.AddComponent<NetDivideBehaviour>();
            netDivide.Configure(b => OnBallCrossedNet());
            detectors.Add(netDivide);
            // Ground and the four bounds colliders all report the same BallHitsTheEnvironment
            // event.
            new[]
                {
                    Instances.Match.Colliders.Ground,
                    Instances.Match.Colliders.BoundsN,
                    Instances.Match.Colliders.BoundsS,
                    Instances.Match.Colliders.BoundsE,
                    Instances.Match.Colliders.BoundsW,
                }.ForEach(i =>
                {
                    var detector = i.AddComponent<OutOfBoundsCollisionDetector>();
                    detector.Configure((b, cw) => OnBallOutOfBounds(), false);
                    detectors.Add(detector);
                });
        }

        private void ConfigureRules()
        {
            rules = new LittleHouseRules();
            // The handlers are attached before Load is called.
            rules.Foul += Rules_OnFoul;
            rules.HouseEntered += Rules_OnHouseEntered;
            rules.Hung += Rules_OnHung;
            rules.InPlay += Rules_OnInPlay;
            rules.ServeWhenReady += Rules_OnServeWhenReady;
            rules.Load();
        }

        private void CreatePlayer()
        {
            // A single human player at the near end. Its BallHit is routed through OnBatHitBall,
            // so both the ball and the rules learn of each hit.
            var human = new HumanPlayer("Player1", 0)
            {
                MatchData = new PlayerMatchData(Ends.Near, 1)
            };
            var behaviour = new LittleHouseHumanBehaviour();
            playerController = new HumanPlayerController(human, behaviour, new NullBoostProvider(), batIndex,
                Data.Settings.Profile.Skin, HumanShotAndSpinnerProvider.CreateForLittleHouse(), true);
            playerController.SetBall(ball);
            playerController.BallHit += b => OnBatHitBall();
            playerController.BallServer.BallShouldNotFollowBat = true;
            behaviour.Load();
            behaviour.Reset();
        }

        private void OnBallCrossedNet()
        {
            timeToLiveDetector.Start();
        }

        private void OnBallEnteredHouse()
        {
            rules.HandleEvent(new BallEntersTheLittleHouse());
        }

        private void OnBallHitFarSide()
        {
            // The ball is told of the bounce before the rules judge it.
            ball.OnHitTable();
            rules.HandleEvent(new BallHitsTheFarSide());
        }

        private void OnBallHitLittleDude(LittleDude dude)
        {
            // Dude hits go only to the strategy, not to the rules.
            strategy.LittleDudeHit(dude);
        }

        private void OnBallHitNearSide()
        {
            ball.OnHitTable();
            rules.HandleEvent(new BallHitsTheNearSide());
        }

        private void OnBallOutOfBounds()
        {
            rules.HandleEvent(new BallHitsTheEnvironment());
        }

        private void OnBatHitBall()
        {
            ball.OnHitByBat();
            rules.HandleEvent(new PlayerHitsTheBall());
        }

        /// <summary>
        /// Time-to-live expiry and Rules_OnHung end the point the same way, so the caller sees
        /// either one as a timeout.
        /// </summary>
        private void OnTimeout()
        {
            TidyUpAfterPoint();
            onTimeout();
        }

        private void Rules_OnFoul()
        {
            TidyUpAfterPoint();
            // A foul plays the penalty effect and reports to the caller at once; the ball reset
            // still waits on the timer group.
            Effects.Penalty().Play();
            onFoul();
        }

        private void Rules_OnHouseEntered()
        {
            house.Flash();
            soundEffect.Play();
            strategy.HouseEntered();
            // Here the ball is reset after a 0.5 delay on the timer group, and onHouseEntered runs
            // only after that. Foul and timeout, by contrast, call out straight away.
            Start.With(oc => TidyUpAfterPoint(0.5f, oc))
                .Then(onHouseEntered)
                .Run();
        }

        private void Rules_OnHung()
        {
            TidyUpAfterPoint();
            onTimeout();
        }

        private void Rules_OnInPlay()
        {
            playerController.Handle(new UmpireSaysItsInPlay());
        }

        private void Rules_OnServeWhenReady()
        {
            playerController.Handle(new UmpireSaysServeWhenReady());
        }

        private void ShowScenario(LittleHouseScenario scenario, bool hideDudes)
        {
            // The house gets OnBallEnteredHouse as its entry callback. The strategy is built
            // around the house instance and receives the bonus and penalty callbacks.
            house = new LittleHouse(littleHouseMaterial, littleHouseGlassMaterial, scenario.House, OnBallEnteredHouse);
            strategy = strategyProvider.Get(scenario.Bonus, house.Instance, onBonus, onPenalty);
            playerController.BallServiceXProvider = () => scenario.BallX;
            ball.X = scenario.BallX;
            Instances.Common.Camera.SetLocalPositionX(scenario.Camera.X);
            // When the scenario has no WatchMe position, it defaults to 1.65 below the house
            // position.
            Instances.Common.WatchMe.Position = scenario.WatchMe
                                                ?? house.Instance.Position.SetY(y => y - 1.65f);
            playerController.BallServiceXProvider = () => scenario.BallX;
            // Walls and dudes are appended to the lists. The public ShowScenario clears the lists
            // first; the intro path does not.
            foreach (var w in scenario.Walls) currentWalls.Add(new LittleWall(w));
            foreach (var d in scenario.Dudes) currentDudes.Add(new LittleDude(d, OnBallHitLittleDude, hideDudes));
        }

        /// <summary>
        /// Stops the time-to-live detector and tells the player at once that the point is over.
        /// Resetting and disabling the ball and resetting the rules wait ballDelay on the timer
        /// group, and then onComplete runs if one was given.
        /// </summary>
        private void TidyUpAfterPoint(float ballDelay = 0, Action onComplete = null)
        {
            timeToLiveDetector.Stop();
            playerController.Handle(new UmpireSaysPointComplete());
            timers.Wait(ballDelay, () =>
            {
                ball.ResetData();
                ball.Disable();
                rules.Reset();
                onComplete.InvokeIfNotNull();
            });
        }
    }
}
