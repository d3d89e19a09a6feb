/*
 * Base view for the receiving side of a serve. OnPrepare builds an overlay group at the origin
 * that every later call draws into, and OnDisplay completes at once. ShowYellowCard puts a
 * centred, scaled warning naming the waiting server into that group, pops and fades it in with a
 * warning sound, and 1.5 seconds later fades it out while sliding it down, calling its callback
 * when the slide ends. HideAndDispose cancels that delayed step and stops tweens, and OnDispose
 * releases the group.
 */
namespace Dalvitro.Unity.TTT.UI.Serving
{
	using System;
	using Dalvitro.Unity.Extensions;
	using Dalvitro.Unity;
	using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
	using Dalvitro.Unity.TTT.UI.Translations.Screens;
	using Dalvitro.Unity.Widgets;
	using Dalvitro.Unity.TTT.UI.Widgets;
	using Lanrimex.Unity.Core;
	using Audio;
	using Chains;
	using Extensions;
	using static Context;
	using Ui.Orthographic;
	using UI.Widget;
	
	public class ReceiveView : View<NullPresenter>
	{
		private readonly IOverlayMessagesTranslations translations;
		/// <summary>
		/// Protected so subclasses can stop tweens on the same group. It is null until OnPrepare
		/// runs, so HideAndDispose and ShowYellowCard assume preparation has already happened.
		/// </summary>
		protected Dalvitro.Unity.Widgets.IInstance instance;
		private Label text;
		private Chains.PipelineToken token;

		public ReceiveView(IOverlayMessagesTranslations translations) : base(new NullPresenter())
		{
			this.translations = translations;
			DisableBackButtonSupport();
		}

		public virtual void HideAndDispose()
		{
			if (token != null)
			{
				token.Cancel();
			}

			instance.StopAllTweens();
		}

		public void ShowRedCard()
		{
			Eventing.SubscribeToEvent<ClearScreenEvent>(OnClearScreen, disposeToken);
		}

		public void ShowYellowCard(string playerName, Action oc)
		{
			text = Label.Create(
					"Text",
					translations.WaitingForPlayerToServe.Text.Fill(playerName),
					Styles.TitleSilver,
					fontSize: (SX)66f,
					parent: instance,
					position: new SPoint(480, 295),
					zindex: 1f,
					width: YScreen.width - 40,
					textAnchor: TextAnchor2.BaselineCenter,
					alignment: TextAlignment2.Center,
					overflowX: TextOverflowX.Scaled,
					padding: 14.666667f,
					strokeSize: (SX)3.96f
				);

			text.ScaleFrom(null, new UnityEngine.Vector3(0,0,0), 0.3f, iTween.EaseType.linear);
			text.FadeFrom(0f, null, iTween.EaseType.linear, true, time:0.2f);
			Audio.Sfx.Effects.ServiceWarning().Play(0f);

			token = Start.Wait(1.5f).Then(() =>
			{
				text.FadeTo(0f, null, iTween.EaseType.linear, time:0.2f);
				text.MoveTo(time: 0.4f, y: -(SY)100f, onComplete: oc);
			})
			.Run();
		}

		private void OnClearScreen(ClearScreenEvent e)
		{
			Eventing.UnsubscribeFromEvent<ClearScreenEvent>(OnClearScreen);
		}

		protected override void OnDisplay(Action oc)
		{
			oc();
		}

		protected override void OnDispose()
		{
			instance.DisposeIfNotNull();
		}

		protected override void OnPrepare()
		{
			instance = new OverlayGroup("ReceiveView", position: new PPoint(0,0), zOrder:1);
		}
	}
}
