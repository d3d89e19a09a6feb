/*
 * Drives the camera and WatchMe moves and the timed intro widgets that lead into a match, and
 * finishes by calling the play callback it was given. The constructor builds the quick tips, the
 * introduction, a serve indicator and a fly-by skipper from the match details. After that, one of
 * the three AnimateFor methods or the AnimateIn coroutine runs a timed sequence that ends with the
 * serve indicator showing and play being called. During AnimateIn the skipper is started, and
 * SkipFlyBy sets a flag that the coroutine checks after each wait. This lets the skip path snap to
 * the table and call play itself. SaveGameState and DisplayForRecovery copy the camera and WatchMe
 * positions and the field of view to and from a MatchViewGameState.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class MatchView : IDisposable
    {
        private readonly FlyBySkipper flyBySkipper;
        /// <summary>
        /// Set only by SkipFlyBy. AnimateIntoAndDisplayMatch reads it after every wait and stops as
        /// soon as it is true, leaving the remaining steps, play included, to SkipFlyBy.
        /// </summary>
        private bool flyBySkipped;
        private readonly MatchIntroduction introduction;
        private readonly MatchDetails matchDetails;
        private readonly Action play;
        private readonly QuickTips quickTips;
        private readonly ServeIndicator serveIndicator;
        
        /// <summary>
        /// Used only on the AnimateIn path. It makes the same moves as the AnimateFor methods, but
        /// over 3 seconds instead of 1.8 or 1.4.
        /// </summary>
        private static void AnimateInCamera()
        {
            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            watchMe.MoveTo(easeType: iTween.EaseType.easeInOutQuad, loop: iTween.LoopType.none,
                position: Environment.WatchMeAtTablePosition, time: 3.0f);
            camera.MoveTo(easeType: iTween.EaseType.easeInOutQuad, loop: iTween.LoopType.none,
                position: Environment.CameraAtTablePosition, time: 3.0f);
        }

        /// <summary>
        /// play is invoked at the end of every entry sequence. requestFlyBySkip goes to the
        /// FlyBySkipper, and the serve indicator wraps a serve status widget from the temporary
        /// widget factory.
        /// </summary>
        public MatchView(MatchDetails matchDetails, Action play, Action requestFlyBySkip)
        {
            this.matchDetails = matchDetails;
            this.play = play;
            quickTips = new QuickTips(matchDetails.QuickTipProvider.GetRandom());
            introduction = new MatchIntroduction(matchDetails.Player1, matchDetails.Player2, matchDetails.FirstTo,
                matchDetails.BestOf);
            var factory = SL.Get<IScreenFactory>().TempWidgets;
            var status = factory.CreateMatchStatus(MatchStatusType.Serve, true);
            serveIndicator = new ServeIndicator(status);
            flyBySkipper = new FlyBySkipper(requestFlyBySkip);
        }

        /// <summary>
        /// The chain times each step from the previous one. The intro shows at 0.4 s, animates out
        /// at 2.6 s, the serve indicator appears at 2.8 s and play fires at 2.9 s, after the 1.8 s
        /// camera move has ended.
        /// </summary>
        public void AnimateForNewMatch()
        {
            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            watchMe.MoveTo(easeType: iTween.EaseType.easeInOutQuad, loop: iTween.LoopType.none,
                position: Environment.WatchMeAtTablePosition, time: 1.8f);
            camera.MoveTo(easeType: iTween.EaseType.easeInOutQuad, loop: iTween.LoopType.none,
                position: Environment.CameraAtTablePosition, time: 1.8f);
            Start.Wait(0.4f)
                .Call(introduction.Display)
                .Wait(2.2f)
                .Then(introduction.AnimateOut)
                .Wait(0.2f)
                .Then(serveIndicator.Display)
                .Wait(0.1f)
                .Then(play)
                .Run();
        }

        /// <summary>
        /// Same as a new match but starts the intro at 0.2 s, so play fires at 0.2 + 2.2 + 0.2 +
        /// 0.1 = 2.7 s.
        /// </summary>
        public void AnimateForReplay()
        {
            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            watchMe.MoveTo(easeType: iTween.EaseType.easeInOutQuad, loop: iTween.LoopType.none,
                position: Environment.WatchMeAtTablePosition, time: 1.8f);
            camera.MoveTo(easeType: iTween.EaseType.easeInOutQuad, loop: iTween.LoopType.none,
                position: Environment.CameraAtTablePosition, time: 1.8f);
            Start.Wait(0.2f)
                .Call(introduction.Display)
                .Wait(2.2f)
                .Then(introduction.AnimateOut)
                .Wait(0.2f)
                .Then(serveIndicator.Display)
                .Wait(0.1f)
                .Then(play)
                .Run();
        }

        /// <summary>
        /// A shorter version: the moves take 1.4 s and the intro is held for 1.5 s, so play fires
        /// at 0.2 + 1.5 + 0.2 + 0.1 = 2.0 s.
        /// </summary>
        public void AnimateForRestart()
        {
            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            watchMe.MoveTo(easeType: iTween.EaseType.easeInOutQuad, loop: iTween.LoopType.none,
                position: Environment.WatchMeAtTablePosition, time: 1.4f);
            camera.MoveTo(easeType: iTween.EaseType.easeInOutQuad, loop: iTween.LoopType.none,
                position: Environment.CameraAtTablePosition, time: 1.4f);
            Start.Wait(0.2f)
                .Call(introduction.Display)
                .Wait(1.5f)
                .Then(introduction.AnimateOut)
                .Wait(0.2f)
                .Then(serveIndicator.Display)
                .Wait(0.1f)
                .Then(play)
                .Run();
        }

        /// <summary>
        /// A coroutine that has to be run by a MonoBehaviour to take effect. It turns off the human
        /// bat input detector, enables Context.Input and starts the skipper so a skip can be
        /// requested during the fly-by, then announces HumanEntersArena.
        /// </summary>
        public IEnumerator AnimateIn()
        {
            yield return new WaitForSeconds(0.2f);
            InputDispatcher.Instance.DisableHumanBatInputDetector();
            Context.Input.Enable();
            flyBySkipper.Start();
            Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanEntersArena());
            Screen2.EnsureFadedIn();

            // Yielding the nested enumerator makes Unity run the fly-by to its end, or to a skip,
            // before this coroutine finishes.
            yield return AnimateIntoAndDisplayMatch();
        }
        
        /// <summary>
        /// Relative to this coroutine's start, the camera moves at 0.4 s, the tips at 0.8 s, the
        /// intro at 1.0 s, the intro out at 3.5 s, the serve indicator at 3.7 s and play at 3.8 s.
        /// </summary>
        private IEnumerator AnimateIntoAndDisplayMatch()
        {
            yield return new WaitForSeconds(0.4f);
            if (flyBySkipped) yield break;
            AnimateInCamera();

            yield return new WaitForSeconds(0.4f);
            if (flyBySkipped) yield break;
            quickTips.AnimateIn().Asynchronously();
            yield return new WaitForSeconds(0.2f);
            if (flyBySkipped) yield break;
            introduction.Display().Asynchronously();
            yield return new WaitForSeconds(2.5f);
            if (flyBySkipped) yield break;
            introduction.AnimateOut();
            yield return new WaitForSeconds(0.2f);
            if (flyBySkipped) yield break;
            serveIndicator.Display();
            // Once the serve indicator shows, the skipper is stopped, though the flag check before
            // play still runs.
            flyBySkipper.Stop();
            yield return new WaitForSeconds(0.1f);
            if (flyBySkipped) yield break;
            play();
        }

        /// <summary>
        /// Jumps the camera, field of view and WatchMe straight to the saved values with no tween,
        /// then fades the screen in. It shows no intro and does not call play.
        /// </summary>
        public void DisplayForRecovery(MatchViewGameState state)
        {
            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            var camPos = state.CameraPosition;
            var watchMePos = state.WatchMePosition;
            // MatchViewGameState holds Vector3Dto values, so each one is rebuilt into a Unity
            // Vector3 here.
            camera.Position = new Vector3(camPos.X, camPos.Y, camPos.Z);
            camera.FieldOfView = state.FieldOfView;
            watchMe.Position = new Vector3(watchMePos.X, watchMePos.Y, watchMePos.Z);
            Screen2.FadeIn();
        }

        public void Dispose()
        {
            introduction.DisposeIfNotNull();
            quickTips.DisposeIfNotNull();
            serveIndicator.DisposeIfNotNull();
            flyBySkipper.DisposeIfNotNull();
        }

        /// <summary>
        /// Only the quick tips are hidden. Resume does nothing, so the tips do not come back after
        /// a pause.
        /// </summary>
        public void Pause()
        {
            if (quickTips != null) quickTips.AnimateOut().Asynchronously();
        }

        public void Resume()
        {
        }

        /// <summary>
        /// The counterpart of DisplayForRecovery: it copies the Unity vectors into Vector3Dto so
        /// the state can be stored.
        /// </summary>
        public MatchViewGameState SaveGameState()
        {
            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            var c = camera.Position;
            var w = watchMe.Position;
            return new MatchViewGameState
            {
                CameraPosition = new Vector3Dto(c.x, c.y, c.z),
                WatchMePosition = new Vector3Dto(w.x, w.y, w.z),
                FieldOfView = camera.FieldOfView
            };
        }

        /// <summary>
        /// The flag is set first so the coroutine leaves at its next check. This method then
        /// reproduces the fly-by's end state: it stops the tweens, snaps both objects to the table
        /// positions, hides the intro and tips, shows the serve indicator and calls play after 0.1
        /// s.
        /// </summary>
        public void SkipFlyBy()
        {
            flyBySkipped = true;
            flyBySkipper.Stop();
            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            watchMe.StopAllTweens(true);
            camera.StopAllTweens(true);
            watchMe.Position = Environment.WatchMeAtTablePosition;
            camera.Position = Environment.CameraAtTablePosition;
            introduction.AnimateOut();
            quickTips.AnimateOut().Asynchronously();
            serveIndicator.Display();
            Wait.For(0.1f).Then(play.Invoke);
        }
    }
}
