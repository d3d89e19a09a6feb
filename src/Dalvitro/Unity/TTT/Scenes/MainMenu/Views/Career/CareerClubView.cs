/*
 * Plays the Club-level binder transition by opening or closing the binder while it moves and
 * rotates the shared WatchMe rig and the camera zoom. Entry tweens WatchMe over 2 seconds to the
 * pose stored in the rotation and position fields. Direct access applies that same pose instantly.
 * On exit the binder closes after a 1.2 second delay while the rig pulls back to a position and
 * field of view picked by Resolution.SwitchAR.
 */
using Resolution = Dalvitro.Unity.Widgets.Resolution;
using System;
using System.Collections;
using UnityEngine;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
	public class CareerClubView : CareerLevelView
	{
		readonly Vector3 rotation = new Vector3(1.472f, 354.084f, 359.911f);
		readonly Vector3 position = new Vector3(1.472f, 2.121f, -13.049f);
	
		public CareerClubView(Binder binder, Boolean hideTitle) : base(binder, TempTranslationsProvider.Get("Binder.Club"), Assets.Animations.MainMenu.CareerMode.IntoClubBinder, hideTitle, false) { }

		protected override IEnumerator OnAnimateIn(Binder binder, Action playAnimation)
		{
			binder.AnimateOpen();

			// Local copy of the readonly field, passed component by component to the tween.
			var rotation = this.rotation;
			UpdateFieldOfView(2);

			Instances.Common.WatchMe.RotateTo(null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 2, null, rotation.x, rotation.y, rotation.z);
			// The path ends at the same point as the position field, so the animated entry and
			// direct access finish in the same place.
			Instances.Common.WatchMe.MoveTo(null, iTween.EaseType.easeInOutQuad, null, new [] { new Vector3(1.650f, 2.7f, -13.908f), new Vector3(1.472f, 2.121f, -13.049f) }, null, 2);
			
			playAnimation();

			// Everything above runs on the first MoveNext. The tweens then continue on their own,
			// and the coroutine finishes at once.
			yield break;
		}

		protected override IEnumerator OnAnimateOut(Binder binder, Action playAnimation)
		{
			binder.Close(1.2f);

			var targetFOV = Resolution.SwitchAR(38, 38, 42, 38, null, null, null, null, null, 32, null);
			var position = Resolution.SwitchAR(new Vector3(1.539f, 2.121f, -14.980f), null, null, null, null, null, null, null, null,
				new Vector3(1.539f, 2.460f, -14.980f), null);

			Instances.Common.Camera.Zoom(targetFOV, 2, 0.0f, iTween.EaseType.easeInOutQuad);
			Instances.Common.WatchMe.MoveTo(null, iTween.EaseType.easeInOutQuad, null, null, position, 2);

			playAnimation();

			yield break;
		}

		/// <summary>
		/// Places WatchMe in the same end pose that OnAnimateIn tweens to, skipping the animation.
		/// </summary>
		protected override void PositionWatchMeForDirectAccess()
		{
			UpdateFieldOfView();
			Instances.Common.WatchMe.Rotation = rotation.ToQuaternion();
			Instances.Common.WatchMe.Position = position;
		}

	}
}
