/*
 * Player card presenter. Most animation members come in pairs, one overload taking an ILifetime
 * and one without. The card has start/stop pairs for tilt control and mouth flap, and it can both
 * show and preview a bat skin by ushort id. Experience and reputation are settable here.
 * ShowLabel's color is nullable and defaults to null.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IPlayerCardPresenter : IMorphTarget, ITransformNode, IDisposer, IDisposable, IHasDisposed
	{
		void ApplyConstantTopLeftMorphTarget(Action quit, ILifetime lifetime);

		void ApplyConstantTopLeftMorphTarget(Action quit);

		void AnimateIn(Action onComplete, ILifetime lifetime);
		void AnimateIn(Action onComplete);

		void AnimateOut(Action onComplete, ILifetime lifetime);
		void AnimateOut(Action onComplete);

		ICardVisual Visual { get; }

		uint Experience { get; set; }
		uint Reputation { get; set; }

		void StartTiltControl();
		void StopTiltControl();

		void ShowBatSkin(ushort skinId);
		void PreviewBatSkin(ushort skinId);

		void StartMouthFlap();
		void StopMouthFlap();

		void SwitchToBackside();

		void MakeHighlightedStart();
		void MakeHighlightedEnd();

		void ShowLabel(string text, Color? color = null);
		void HideLabel();
	}
}
