/*
 * Loads and arranges the match scene: ticker and vignette resources, the arena, colliders, table
 * and scorer, an overlay group with a pause button, and the camera at the arena's start pose. It
 * records and restores the camera pose, the watch target and whether the environment is rotated
 * for saved games. Between matches it zooms the camera and moves the table back, and it releases a
 * modal fade held since FadeScreenOut. Dispose tears down the overlays, button, environment and
 * vignette, and repeat calls do nothing.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.DTO;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class MatchEventView : IDisposable
    {
        private readonly PauseButton pauseButton;
        private bool disposed;
        /// <summary>
        /// Holds the modal fade from FadeScreenOut until FadeScreenIn releases it; null means no
        /// fade is held.
        /// </summary>
        private Fade.IModalToken fadeToken;

        public MatchEventView(ArenaData arenaData, int tableIndex, Action requestPause)
        {
            // Resources are loaded before the vignette is shown.
            TickerUnity.LoadResources();
            Vignette.LoadResources();

            Vignette.Show();

            Environment.LoadArena(arenaData);
            Environment.LoadColliders(arenaData, "Colliders");
            Environment.LoadTable(tableIndex);
            Environment.LoadTableScorer(arenaData.ScorerColorMultiplier);

            // The overlay group is created before the pause button, which is attached to it as its
            // parent.
            Overlays = new OverlayGroup("Overlays");
            pauseButton = CreatePauseButton(Overlays, requestPause);

            PrepareCamera(arenaData);
        }

        public OverlayGroup Overlays { get; private set; }

        public static void RotateEnvironment(Action onComplete = null)
        {
            Environment.RotateEnvironment();
            onComplete?.Invoke();
        }

        public void Clear()
        {
            pauseButton.Hide();
        }

        public void DisplayForRecovery(MatchViewGameState state)
        {
            RecoverEnvironment(state);
            pauseButton.Display();
            // After a 0.2s wait the screen fades in, and then the privacy dialog step runs.
            Chains.Start.Wait(0.2f).Then(Screen2.FadeIn).Then(ShowPrivacyPolicyDialog).Run();
        }

        public void Dispose()
        {
            // The disposed flag makes every call after the first do nothing.
            if (disposed)
                return;
            disposed = true;

            Overlays.DisposeIfNotNull();
            pauseButton.DisposeIfNotNull();
            Environment.TearDown();
            Vignette.Dispose();
        }

        public void FadeScreenIn()
        {
            // Does nothing when no fade is held, and clears the token after release so a second
            // call also does nothing.
            if (fadeToken == null) return;
            fadeToken.FadeOutAndDispose(0f, 0.4f);
            fadeToken = null;
        }

        public void FadeScreenOut()
        {
            fadeToken = Fade.GoModal(0f, 0.4f, 0.6f);
        }

        public void RandomlyRotateEnvironment()
        {
            // Range with int arguments excludes the maximum, so it returns 0 or 1: on 0 nothing
            // happens and on 1 the environment rotates, about half the time.
            if (UnityEngine.Random.Range(0, 2) == 0) return;
            Environment.RotateEnvironment();
        }

        public void RecoverEnvironment(MatchViewGameState state)
        {
            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            var cp = state.CameraPosition;
            var wp = state.WatchMePosition;
            // Saved positions come back as three separate floats and are rebuilt into vectors.
            camera.Position = new Vector3(cp.X, cp.Y, cp.Z);
            camera.FieldOfView = state.FieldOfView;
            watchMe.Position = new Vector3(wp.X, wp.Y, wp.Z);

            // A rotated save applies a single environment rotation.
            if (state.IsEnvironmentRotated)
                Environment.RotateEnvironment();
        }

        public void Reset()
        {
            var defaultFieldOfView = Environment.MatchFieldOfView;
            var camera = Instances.Common.Camera;
            var table = Environment.Table;

            // The camera zooms back to the match field of view only when it is not already roughly
            // there.
            if (!camera.FieldOfView.RoughlyEquals(defaultFieldOfView, 5))
                camera.Zoom(defaultFieldOfView, 1.5f, 0f, iTween.EaseType.easeInOutQuad, "Zoom", null);

            // The table is moved back only when its X position is not roughly zero.
            if (!table.X.RoughlyEquals(0f, 5))
                table.MoveTo(null, iTween.EaseType.linear, null, null, null, 0.6f, 0f);

            Environment.TableScorer.Reset();

            // Releases any fade left by FadeScreenOut, so the reset match is visible again.
            FadeScreenIn();
        }

        public void Restore()
        {
            pauseButton.Restore();
        }

        public MatchViewGameState SaveGameState()
        {
            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            var p = camera.Position;
            var wp = watchMe.Position;

            return new MatchViewGameState
            {
                CameraPosition = new Vector3Dto(p.x, p.y, p.z),
                WatchMePosition = new Vector3Dto(wp.x, wp.y, wp.z),
                FieldOfView = camera.FieldOfView,
                IsEnvironmentRotated = !Environment.Table.Rotation.eulerAngles.y.RoughlyEquals(0f, 1)
            };
        }

        private static PauseButton CreatePauseButton(IInstance parent, Action onClick)
        {
            // The pause button sprite comes from the scorer atlas.
            var pauseButton = new PauseButton(new SpriteLocator(Graphic.StandardMaterial(Assets.Textures.Atlases.ScorerAtlas, Assets.Shaders.AlphaSelfIllum), new SPoint(142, 338)), parent);
            pauseButton.Clicked += onClick;
            return pauseButton;
        }

        private static void PrepareCamera(ArenaData arenaData)
        {
            var camera = (global::Dalvitro.Unity.Widgets.Instance)Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;

            camera.Position = arenaData.CameraStartPosition;
            camera.Rotation = Quaternion.Euler(arenaData.CameraStartRotation);
            watchMe.Position = arenaData.WatchMeStartPosition;
        }

        private static void ShowPrivacyPolicyDialog(Action onContinue = null)
        {
            // When the policy is not yet agreed, the continuation is handed to the dialog;
            // otherwise it runs at once, and a null continuation is skipped.
            if (!History.AgreedToPrivacyPolicy)
            {
                SL.Get<Interfaces.Ui.IScreenFactory>().CreatePrivacyPolicy(onContinue).PrepareAndDisplay(null);
            }
            else if (onContinue != null)
            {
                onContinue();
            }
        }
    }
}
