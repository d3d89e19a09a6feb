/*
 * Shows a full-screen splash that names a disqualified player. The constructor loads the splash
 * texture before calling Setup. BuildLayout creates a root container at alpha zero holding one
 * heading label, whose message is formatted around the player name. AnimateIn reveals the root,
 * moves the label to zero while fading it in, and plays the disqualified sound. AnimateOut fades
 * the label and slides it upward. ReleaseResources disposes the root and releases the texture
 * handle.
 */
using System;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class DisqualificationSplashContext : ScreenView<DisqualificationSplashController>, ISplashView, IScreenView, IDisposable
	{
		private readonly AssetHandle _assets;

		private readonly string _playerName;

		private readonly DisqualificationTexts _texts;

		private UiElement _root;

		private TextLabel _label;

		public DisqualificationSplashContext(string i, DisqualificationTexts n) : base(new DisqualificationSplashController())
		{
			this._playerName = i;
			this._texts = n;
			this._assets = new AssetRequest(AssetLocations.Shared.Interface, GameAssets.Textures.Disqualification.Splash, null).Load();
			this.Setup();
		}

		public void AnimateOut(Action i)
		{
			ElementTweens.FadeTo((UiElement)this._label, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
			// The callback is attached only to the 0.4-second slide, so it runs after the
			// 0.2-second fade has already ended.
			UiActions.Slide((UiObject)this._label, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)ScaleY.Value(ScaleY.Of(100f)), null, iTween.LoopType.none, i, null);
		}

		protected override void AnimateIn(Action i)
		{
			this._root.Reveal(0f);
			ElementTweens.MoveTo((UiElement)this._label, null, Vector3.zero, 0.3f, iTween.EaseType.linear, i);
			ElementTweens.FadeFrom((UiElement)this._label, 0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f, null, null);
			SoundBank.Shared.Disqualified().Play(0f);
		}

		protected override void ReleaseResources()
		{
			Utility.Dispose((IDisposable)this._root);
			this._assets.Release();
		}

		protected override void BuildLayout()
		{
			this._root = new UiContainer("DisqualificationSplash", null, ScreenCoord.ToCoord(new ScreenCoord(0f, 0f)), null, null, 1f);
			string text = Format.Apply(this._texts.Message.Text, new object[]
			{
				this._playerName
			});
			this._label = TextLabel.Create("Text", text, Fonts.Heading, null, ScaleX.Value(ScaleX.Of(77f)), this._root, DesignCoord.ToCoord(new DesignCoord(480f, 295f)), null, 2f + TextLabel.DepthOffset(0.1f), null, null, null, ScaleX.Value(ScaleX.Of(900f)), null, TextAlignment.MiddleCenter, TextPivot.Center, TextOverflow.Shrink, 7.5833335f, null, null, ScaleX.Value(ScaleX.Of(3.0800002f)), null, null, null, null, null, null, false);
			// The root starts fully transparent, so nothing shows before AnimateIn runs.
			this._root.SetAlpha(0f);
		}
	}
}
