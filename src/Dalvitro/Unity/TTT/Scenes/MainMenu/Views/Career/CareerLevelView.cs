/*
 * Base class for a career level screen. It owns one binder, an optional title label, a camera
 * animation clip, the game service icon and the boost ribbon, and it sequences them around
 * subclass coroutines that move the camera rig and binders. The expected order is PrepareContents,
 * then AnimateIn or DisplayForDirectAccess, then AnimateOut and Dispose. AnimateOut and
 * HideGameCenter use the icon that PrepareContents fetches. Handlers for the GameCenterClicked and
 * GetBoostClicked events are stored in private delegates, which are passed to the icon and ribbon
 * when those are created.
 */
using Resolution = Dalvitro.Unity.Widgets.Resolution;
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
    using Interfaces.GameServices;
    using System;
    using System.Collections;
    using UnityEngine;
    using Widgets;
    using Extensions;
    using Scenes.MainMenu.Widgets;
    using UI;
    using UI.Widgets;
    using Services;
    using Dalvitro.Unity.Ui.Orthographic;
    using Dalvitro.Unity.TTT.Widgets;
    using Point = Dalvitro.Unity.Point;
    using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
    using Lanrimex.Unity.Core;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Extensions;

    public abstract class CareerLevelView : IDisposable
    {
        private readonly Dalvitro.Unity.Widgets.IAnimationClip animation;
        private readonly Binder binder;
        private IGameServiceBinderIcon gameServiceIcon;
		private Dalvitro.Unity.Ui.Orthographic.IOverlay title;
		private IRibbon boostRibbon;

		public bool LoadFirstEvent { get; set; }

		/// <summary>
		/// These start as no-op delegates, so the icon and ribbon always receive a callable
		/// delegate even with no subscribers. Because delegates are immutable, the value passed on
		/// in PrepareContents or CreateBoostRibbon is a snapshot: handlers added to the events
		/// after that point are not seen.
		/// </summary>
		private Action onGameCenterClicked = () => { };
		private Action onGetBoostClicked = () => { };
        protected abstract IEnumerator OnAnimateIn(Binder binder, Action playAnimation);
        protected abstract IEnumerator OnAnimateOut(Binder binder, Action playAnimation);
        protected abstract void PositionWatchMeForDirectAccess();

		protected CareerLevelView(Binder binder, string titleText, AnimationClip animationClip, bool hideTitle, bool loadFirstEvent = false)
        {
            this.binder = binder;
            LoadFirstEvent = loadFirstEvent;

			title = CreateTitle (hideTitle, titleText);

            // The clip is registered on the camera's animation here and disposed in Dispose.
            animation = Instances.Common.Camera.Animation.AddClip(animationClip);
        }

		private static global::Dalvitro.Unity.Ui.Orthographic.IOverlay CreateTitle (bool hideTitle, string text)
		{
			// A NullGraphic stands in for a hidden title, so every title method can call it
			// without a check.
			if (hideTitle) {
				return new NullGraphic ();
			}

			var title = Label.Create ("Title", text, Styles.TitleSilver, null, 132f.SX (), null, (Point)new SPoint (28f, 22f), null,
				Label.AddZIndexDebugValue (z: 0.1f) + 3f,
				null, null, null,
				715f.SX (),
				null,
				TextAnchor2.RenderedTopLeft,
				null,
				TextOverflowX.ScaledThenHidden,
				null, null, null,
				5.28f.SX ());
			// The title starts off-screen to the left, with its right edge 10 scaled units left of
			// the origin. TryAnimateInTitle slides it in from there.
			title.LocalX = -10f.SX() - title.Size.Width;

			return title;
		}

		public event Action GameCenterClicked
		{
			add { onGameCenterClicked += value; }
			remove { onGameCenterClicked -= value; }
		}

		public event Action GetBoostClicked
		{
			add { onGetBoostClicked += value; }
			remove { onGetBoostClicked -= value; }
		}

        /// <summary>
        /// Returns the subclass coroutine without starting it, so the caller must run it. The
        /// subclass decides when to invoke the callback, which plays the clip forward and calls
        /// onComplete when the clip ends.
        /// </summary>
        public IEnumerator AnimateIn(Action onComplete)
        {
			Scenes.MainMenu.Widgets.TickerUnity.Clear ();
            return OnAnimateIn(binder, () =>
            {
                animation.Play(onComplete: onComplete);
            });
        }

        public IEnumerator AnimateOut(Action onComplete)
        {
			Scenes.MainMenu.Widgets.TickerUnity.Clear ();
			title.FadeTo (alpha: 0f, easeType: iTween.EaseType.linear, ignoreTimeScale: true, time: 0.5f);
            // This requires PrepareContents to have set gameServiceIcon.
            gameServiceIcon.AnimateOut();
			// This also creates the ribbon when PrepareContents skipped it because LoadFirstEvent
			// was true.
			HideBoostRibbon ();
            return OnAnimateOut(binder, () =>
            {
                // After the clip has played backwards, the camera returns to following WatchMe and
                // the ribbon is disposed. Only then is onComplete called.
                animation.PlayBackwards(onComplete: () =>
                {
                    Instances.Common.Camera.FollowTheWatchMe();
					boostRibbon.DisposeIfNotNull ();
                    onComplete();
                });
            });
        }

		public void AnimateOutTitle()
		{
			title.FadeTo (alpha: 0f, easeType: iTween.EaseType.linear, ignoreTimeScale: true, time: 0.4f);
		}

		public void DisableTitle()
		{
			title.FadeTo(alpha: 0f, easeType: iTween.EaseType.linear, ignoreTimeScale: true, time: 0.4f);
			// The faded label is replaced here, so later title calls act on the NullGraphic
			// instead.
			title = new NullGraphic();
		}

		public void DisplayForDirectAccess()
		{
			Scenes.MainMenu.Widgets.TickerUnity.Clear ();

			// Produces the end state of AnimateIn at once: the binder is open, the rig is placed
			// by the subclass, the clip is on its last frame and the title is shown.
			binder.OpenImmediately();
            PositionWatchMeForDirectAccess();

            animation.GotoEnd();
			TryDisplayTitle ();
		}

		public void PreemptFirstEvent()
		{
			LoadFirstEvent = true;
		}

        public void Dispose()
        {
            animation.DisposeIfNotNull();
            gameServiceIcon.DisposeIfNotNull();
			title.DisposeIfNotNull ();
			binder.UnloadContents();
        }

        public void HideGameCenter()
        {
			gameServiceIcon.FadeOut();
        }

		public void ShowBoostRibbon()
		{
			// No ribbon is shown while the first event loads, and in that case the ribbon may not
			// have been created yet.
			if (LoadFirstEvent) {
				return;
			}
			boostRibbon.Display();
		}

		public void HideBoostRibbon()
		{
			if (boostRibbon == null) {
				CreateBoostRibbon ();
			}
			boostRibbon.Hide(null);
		}

		private void CreateBoostRibbon()
		{
			// The vertical position is chosen per aspect ratio, and the click handler is the
			// delegate as it stands now.
			boostRibbon = SL.Get<IRibbonFactory>().CreateForBoost(null, onClick: onGetBoostClicked, posY: Resolution.SwitchAR(496, 606));
		}

        public void PrepareContents(Action onComplete)
        {
            binder.PrepareContents();

            gameServiceIcon = SL.Get<IGameServiceBinderIcon>();
            gameServiceIcon.Clicked += onGameCenterClicked;

			// When LoadFirstEvent is true, the ribbon is not made here; HideBoostRibbon creates it
			// later on demand.
			if (!LoadFirstEvent) {
				CreateBoostRibbon ();
			}

            onComplete();
        }

        public void ShowGameCenter(float delay = 0f)
        {
            gameServiceIcon.AnimateIn(delay);
        }

		public void TryAnimateInTitle()
		{
			title.LocalX = -10f.SX() - title.Size.Width;
			title.SetAlpha (1f);
			// The title slides over 0.5 s from its off-screen start to 30 scaled units right of
			// the usable left edge.
			title.MoveTo (x: YScreen.Usable.Left + 30f.SX (), easeType: iTween.EaseType.easeInOutQuad, time: 0.5f);
		}

		public void TryDisplayTitle()
		{
			title.SetAlpha(1f);
			title.X = 30f.SX();
		}

        public void UpdateTicker(string message)
        {
            Scenes.MainMenu.Widgets.TickerUnity.Display(message);
        }

        protected void UpdateFieldOfView(float? animTime = null)
        {
            int defaultFOV = Resolution.SwitchAR(38, _3to2: 38, _4to3: 42, _16to9: 38, _wides: 38);

            // With a time, the camera zooms over that many seconds (OnAnimateIn passes 2). Without
            // one, the field of view is set at once, as direct access needs.
            if (animTime != null)
            {
                Instances.Common.Camera.Zoom(defaultFOV, overTime: (float)animTime);
            }
            else
            {
                Instances.Common.Camera.FieldOfView = defaultFOV;
            }
        }
    }
}
