/*
 * Animates the career menu between the club binder and the national binder. OnAnimateIn saves the
 * club binder's X and the national binder's Z rotation, moves the club binder aside, tilts and
 * opens the national binder, and moves WatchMe to the stored pose. OnAnimateOut reverses this with
 * timed waits and restores the saved values. PositionWatchMeForDirectAccess jumps straight to the
 * open state without tweens.
 */
using Resolution = Dalvitro.Unity.Widgets.Resolution;
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
	using System.Collections;
	using Interfaces;
	using UI.Widgets;
	using Ui.Orthographic;
	using UnityEngine;
	using Widgets;
	using Extensions;
using Dalvitro.Unity.Extensions;

	public class CareerNationalView : CareerLevelView
	{
		readonly Binders binders;

		float clubBinderStartingX;
		float nationalBinderStartingZRotation;

		readonly Vector3 position;
		readonly Vector3 rotation;

		public CareerNationalView(Binders binders, bool hideTitle) : base(binders.National, TempTranslationsProvider.Get("Binder.National"), Assets.Animations.MainMenu.CareerMode.IntoNationalBinder, hideTitle)
		{
			this.binders = binders;

			// Target pose for WatchMe when the national binder is open. The tweened path in
			// OnAnimateIn and the instant placement in PositionWatchMeForDirectAccess both use it.
			position = new Vector3(1.625f, 2.121f, -12.866f);
			rotation = new Vector3(1.472f, 354.084f, 359.911f);
		}

		protected override IEnumerator OnAnimateIn(Binder binder, System.Action playAnimation)
		{
			binders.FadeOutClubShadows(0.2f);

			SetStartingValues();

			// Club binder out

			binders.Club.Instance.MoveTo(time: 0.5f, x: -3f);

			binder.Instance.RotateTo(time: 0.5f, z: 336.89f);

			// The 0.2 s wait lets the club binder start sliding and the national binder start
			// tilting before the binder opens.
			yield return new WaitForSeconds(0.2f);

			// National binder open

			binder.AnimateOpen();

			binders.FadeOutNationalShadows(1.2f);

			var fov = 2f;

			UpdateFieldOfView(fov);

			Instances.Common.WatchMe.RotateTo(time: 2f, x: rotation.x, y: rotation.y, z: rotation.z, easeType: iTween.EaseType.easeInOutQuad);
			Instances.Common.WatchMe.MoveTo(time: 2f, path: new[] { new Vector3(x: 1.650f, y: 2.700f, z: -13.908f), this.position }, easeType: iTween.EaseType.easeInOutQuad);

			playAnimation();
		}

		protected override IEnumerator OnAnimateOut(Binder binder, System.Action playAnimation)
		{
			var fieldOfView = Resolution.SwitchAR(38, 38, 42, 38, null, null, null, null, null, 32);
			var cameraPosition = Resolution.SwitchAR(new Vector3(1.539f, 2.121f, -14.980f), null, null, null, null, null, null, null, null, new Vector3(1.539f, 2.460f, -14.980f));

			// National load out

			Instances.Common.Camera.Zoom(fieldOfView, overTime: 2f, easeType: iTween.EaseType.easeInOutQuad);

			Instances.Common.WatchMe.MoveTo(time: 2f, position: cameraPosition, easeType: iTween.EaseType.easeInOutQuad);

			playAnimation();

			// Closing waits 1.2 s so the camera zoom and the WatchMe move are already under way.
			// The restore steps after the next 0.3 s wait use the values captured by
			// SetStartingValues.
			yield return new WaitForSeconds(1.2f);

			binder.Close(0);

			// Shadow out

			binders.FadeInNationalShadows(0.5f);

			yield return new WaitForSeconds(0.3f);

			binders.Club.Instance.MoveTo(time: 0.5f, x: clubBinderStartingX, easeType: iTween.EaseType.easeOutQuad);

			// National binder "off".

			binder.Instance.RotateTo(time: 0.5f, z: nationalBinderStartingZRotation);

			binders.FadeInClubShadows(0.5f);
		}

		protected override void PositionWatchMeForDirectAccess()
		{
			UpdateFieldOfView();

			Instances.Common.WatchMe.Rotation = rotation.ToQuaternion();
			Instances.Common.WatchMe.Position = position;

			// These values are captured before the club binder is forced to -3. A later
			// OnAnimateOut then slides the binder back to its real start rather than to -3.
			SetStartingValues();

			binders.Club.Instance.X = -3;
			binders.FadeOutClubShadows(0);
			binders.FadeOutNationalShadows(0);
		}

		private void SetStartingValues()
		{
			clubBinderStartingX = binders.Club.Instance.X;
			nationalBinderStartingZRotation = binders.National.Instance.Rotation.eulerAngles.z;
		}
	}
}
