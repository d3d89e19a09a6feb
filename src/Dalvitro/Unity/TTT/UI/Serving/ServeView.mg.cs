/*
 * Shows the multiplayer serve countdown: a timer slides in from beyond the right edge when the
 * view is displayed, and ShowYellowCard flashes a warning card and message, then resets and
 * restarts the timer and reports completion. Removal goes through MoveTimerOffScreen, which stops
 * the timer and disposes the view once it has slid off. That path is reached from HideAndDispose,
 * or from a ClearScreenEvent after ShowRedCard.
 */
using System;
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using static Dalvitro.Unity.UnityAssets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Serving
{
	public class ServeView : View<NullPresenter>
	{
		readonly float offScreenRight;
		readonly Action onTimeOut;
		readonly IOverlayMessagesTranslations translations;
		protected readonly float screenRight;
		protected IInstance instance;
		Label text;
		protected MultiplayerTimer timer;
		PipelineToken token;
		readonly IMaterialis materialis;
		Graphic card;

		public ServeView(Action onTimeOut, IOverlayMessagesTranslations translations) : base(new NullPresenter())
		{
			this.onTimeOut = onTimeOut;
			this.translations = translations;
			offScreenRight = YScreen.width + 50f.SX();
			screenRight = YScreen.Usable.Right - 58f.SX();
			// Retained here and released in OnDispose, so the yellow card material lives as long
			// as the view.
			materialis = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.ServeCards.YellowCard, null).Retain();
			DisableBackButtonSupport();
		}

		public virtual void HideAndDispose()
		{
			// Cancelling the pending chain stops a running yellow card sequence from restarting
			// the timer after the view starts leaving.
			if (token != null) token.Cancel();
			instance.StopAllTweens();
			MoveTimerOffScreen();
		}

		public void ShowRedCard()
		{
			// Removal is deferred until the next ClearScreenEvent; OnDispose also unsubscribes in
			// case the view is disposed first.
			Eventing.SubscribeToEvent<ClearScreenEvent>(OnClearScreen);
		}

		public void ShowYellowCard(Action oc)
		{
			card = instance.AddGraphic(materialis.Material, null, new SPoint(401, 234), null, new Vector3(0f, 0f, -10f));
			
			text = Label.Create("Text", translations.YouNeedToServe.Text, Styles.TitleSilver, fontSize: 72f.SX(), parent: instance, position: new SPoint(480,295), strokeSize: 4.32f.SX(), textAnchor: TextAnchor2.BottomCenter, padding: 16);
			Effects.ServiceWarning().Play();
			text.ScaleFrom(null, Vector3.zero, 0.3f, iTween.EaseType.linear);
			text.FadeFrom(0f, easeType: iTween.EaseType.linear, time: 0.2f);
			card.FadeFrom(0f, easeType: iTween.EaseType.linear, time: 0.2f);
			// After 1.5 s the warning fades and moves away, and the timer starts again only once
			// the text has finished moving.
			token = Start.Wait(1.5f).Then(() =>
			{
				timer.Reset();
				text.FadeTo(0f, time: 0.2f);
				card.FadeTo(0f, time: 0.2f);
				card.MoveTo(y: -300f.SY(), time: 0.4f);
				text.MoveTo(y: -100f.SY(), time: 0.4f, onComplete: () =>
				{
					timer.Start();
					oc();
				});
			}).Run();
		}

		public void StartTimer()
		{
			timer.Start();
		}

		void OnClearScreen(ClearScreenEvent e)
		{
			Eventing.UnsubscribeFromEvent<ClearScreenEvent>(OnClearScreen);
			MoveTimerOffScreen();
		}

		protected void MoveTimerOffScreen()
		{
			timer.Stop();
			// Dispose runs from the tween's completion, so the view stays alive for the 0.4 s
			// slide.
			timer.MoveTo(x: offScreenRight, time: 0.4f, onComplete: Dispose);
		}

		protected override void OnDisplay(Action oc)
		{
			timer.Enable();
			// Placed beyond the right edge first so the slide-in starts there and ends at
			// screenRight, 58 scaled units inside the usable right edge.
			timer.X = offScreenRight;
			timer.MoveTo(x: screenRight, time: 0.4f, easeType: iTween.EaseType.easeInQuad, onComplete: oc);
		}

		protected override void OnDispose()
		{
			Eventing.UnsubscribeFromEvent<ClearScreenEvent>(OnClearScreen);
			instance.DisposeIfNotNull();
			materialis.Release();
		}

		protected override void OnPrepare()
		{
			instance = new OverlayGroup("ServeView", position: new PPoint(0f, 0f), zOrder: 1f);
			timer = new MultiplayerTimer("ServeTimer", 10, instance, onTimeOut, 1f, localScale: new Vector3(0.38f.SX(), 0.38f.SY(), 1), 
				localPosition: new Point(YScreen.RightSafeArea,0)+new SPoint(480,253));
			timer.SetVolume(1f);
			// Kept disabled until OnDisplay enables it and slides it in; onTimeOut is handed to
			// the timer here.
			timer.Disable();
		}
	}
}
