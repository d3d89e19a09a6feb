/*
 * Manages the small reputation widget: a right-aligned label and a small ReputationRView in one
 * overlay group, both sending clicks to a single callback. LoadResources must run before any other
 * member, because it creates the group, the label and the badge. Reset then makes the label fully
 * transparent and places the badge past the right screen edge. Display slides the badge in and
 * fades the label in, and AnimateOut moves the group before calling Reset.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
	using System;
	using UI.Widgets;
	using Ui.Orthographic;
	using Extensions;
	using UnityEngine;
	using Widgets;
	using Lanrimex.Unity.Core;
using Dalvitro.Unity.Extensions;

	public class ReputationSmallView : IDisposable
	{
		readonly Action onClick;

		Ui.Orthographic.OverlayGroup instance;

		Label label;
		ReputationRView rStar;

		public ReputationSmallView(Action onClick)
		{
			this.onClick = onClick;
		}

		public float StarValue
		{
			set { rStar.Value = value; }
		}

		public float TextValue
		{
			// N0 gives a whole number with the current culture's group separators, so 1234.6 shows
			// as 1,235 under an English culture.
			set { label.Text = value.ToString("N0"); }
		}

		public void AnimateOut()
		{
			instance.StopAllTweens();

			// Tweens are stopped first so an unfinished Display does not compete with this move.
			instance.MoveTo(easeType: iTween.EaseType.linear, time: 0.45f, y: (float)(SY)75f, onComplete: Reset);
		}

		public void Display(Action onComplete)
		{
			instance.StopAllTweens();

			rStar.MoveTo(delay: 0, easeType: iTween.EaseType.easeOutQuad, x: YScreen.Usable.Right - (float)(SX)12f, time: 0.5f);

			label.FadeTo(alpha: 1, delay: 0.5f, easeType: iTween.EaseType.linear, ignoreTimeScale: true, time: 0.8f, onComplete: onComplete);
		}

		public void Dispose()
		{
			rStar.DisposeIfNotNull();
			instance.DisposeIfNotNull();
		}

		public void LoadResources()
		{
			instance = new Ui.Orthographic.OverlayGroup("Reputation");

			CreateLabel();

			rStar = ReputationRView.CreateSmallView(instance, onClick);
			
			Reset();
		}

		public void Pulse()
		{
			rStar.Pulse();
		}

		public void StopPulsing()
		{
			rStar.StopPulsing();
		}

		private void CreateLabel()
		{
			label = Label.Create("ReputationLabel", string.Empty, font: Assets.Fonts.CooperBlackBt, fontSize: (float)(SX)34f, parent: instance, width: (float)(SX)175.95f, textAnchor: TextAnchor2.MiddleRight, alignment: TextAlignment2.Right, overflowX: TextOverflowX.Wrapped);
			label.MakeClickable(onClick);

			var collider = label.GameObject.GetComponent<BoxCollider>();

			collider.center = new Vector3(-2.200f, 0.400f, 0f);
			collider.size = new Vector3(5, 1.3f, 0f);
		}

		private void Reset()
		{
			instance.Y = 0;

			label.SetAlpha(0);
			label.Position = new Vector3(YScreen.Usable.Right - (float)(SX)124f, YScreen.height - (float)(SY)28f, 11f);

			rStar.Position = new Vector3(YScreen.width + (float)(SX)116f, YScreen.height - (float)(SY)12f, 11f);
		}
	}
}
