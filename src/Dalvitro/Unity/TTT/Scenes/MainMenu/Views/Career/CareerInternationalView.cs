/*
 * Drives the camera and binder movement for the international career level. On the way in, it
 * slides the club and national binders aside, lifts and turns the international binder, opens it,
 * and carries the shared WatchMe rig to a fixed pose. On the way out, it reverses those moves. The
 * base class runs these coroutines and passes them a callback that plays the camera clip. The
 * binders' resting values are saved into fields before anything moves, and the way out restores
 * from those fields, so an entry path (animated or direct) must run first.
 */
using Resolution = Dalvitro.Unity.Widgets.Resolution;
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
    using static Assets.Animations.MainMenu;
    using Interfaces;
    using System;
    using System.Collections;
    using UnityEngine;
    using Extensions;
    using Widgets;
using Dalvitro.Unity.Extensions;

    public class CareerInternationalView : CareerLevelView
    {
        private readonly Binders binders;
		private readonly Vector3 position;
        private readonly Vector3 rotation;

        /// <summary>
        /// These hold the resting values read by SetStartingValues before any binder moves.
        /// OnAnimateOut tweens back to them, so until an entry path has run they hold their default
        /// zero values.
        /// </summary>
        private float clubBinderStartingX;
        private Vector3 internationalBinderStartingRotation;
        private float internationalBinderStartingY;
        private float nationalBinderStartingX;

        public CareerInternationalView(Binders binders, bool hideTitle)
            : base(binders.International, TempTranslationsProvider.Get("Binder.International"), CareerMode.IntoInternationalBinder, hideTitle)
        {
            this.binders = binders;
            // This is the rig pose at the end of the way in, and it is also set at once for direct
            // access. The rotation is converted to a quaternion when it is applied directly.
            this.position = new Vector3(1.543f, 2.121f, -13.366f);
            this.rotation = new Vector3(1.472f, 354.084f, 359.911f);
        }

        protected override IEnumerator OnAnimateIn(Binder binder, Action playAnimation)
        {
            binders.FadeOutClubShadows(0.2f);
            binders.FadeOutNationalShadows(0.1f);
            // The resting values are captured before any tween starts, so they are the positions
            // that OnAnimateOut later returns the binders to.
            SetStartingValues();

            binders.Club.Instance.MoveTo(easeType: iTween.EaseType.easeInQuad, time: 0.5f, x: -3f);
            binders.National.Instance.MoveTo(easeType: iTween.EaseType.easeInQuad, time: 0.5f, x: -3f);

            // Raise and rotate
            binders.International.Instance.RotateTo(easeType: iTween.EaseType.easeInOutQuad, time: 0.8f, x: -1.312f, y: 97.479f, z: 0.72f);
            binders.International.Instance.MoveTo(easeType: iTween.EaseType.easeInOutQuad, isLocal: true, time: 1.3f, y: -0.138f);

            // The lift runs for 0.2 s before the binder starts to open.
            yield return new WaitForSeconds(0.2f);

            binder.AnimateOpen();

            var rot = rotation;
            UpdateFieldOfView(2);
            // The rig turns and travels for 2 s, matching the 2 s zoom. Its path passes one
            // intermediate point before ending at the stored position.
            Instances.Common.WatchMe.RotateTo(time: 2, x: rot.x, y: rot.y, z: rot.z);
            Instances.Common.WatchMe.MoveTo(time: 2, path: new[] { new Vector3(1.65f, 2.7f, -13.908f), position });

            playAnimation();
        }

        protected override IEnumerator OnAnimateOut(Binder binder, Action playAnimation)
        {
            // The field of view and the rig's target position are both chosen per aspect ratio
            // through Resolution.SwitchAR.
            int defaultFOV = Resolution.SwitchAR(38, _3to2: 38, _4to3: 42, _16to9: 38, _wides: 32);

            var pos = Resolution.SwitchAR(new Vector3(1.539f, 2.121f, -14.98f), _wides: new Vector3(1.539f, 2.46f, -14.98f));
            Instances.Common.Camera.Zoom(defaultFOV);

            Instances.Common.WatchMe.MoveTo(null, iTween.EaseType.easeInOutQuad, null, null, pos, 2);
            playAnimation();

            // The binder closes 1.2 s in, while the rig is still moving. The binders go back 0.3 s
            // later, and the shadows fade in after another 0.3 s.
            yield return new WaitForSeconds(1.2f);
            binder.Close();

            yield return new WaitForSeconds(0.3f);
            binders.FadeInInternationalShadows();
            var angle = internationalBinderStartingRotation;
            binders.Club.Instance.MoveTo(easeType: iTween.EaseType.easeOutQuad, time: 0.5f, x: clubBinderStartingX);
            binders.National.Instance.MoveTo(easeType: iTween.EaseType.easeOutQuad, time: 0.5f, x: nationalBinderStartingX);
            binders.International.Instance.RotateTo(easeType: iTween.EaseType.easeInOutQuad, time: 0.2f, x: angle.x, y: angle.y, z: angle.z);
            binders.International.Instance.MoveTo(easeType: iTween.EaseType.easeInOutQuad, isLocal: true, time: 0.2f, y: internationalBinderStartingY);
            yield return new WaitForSeconds(0.3f);
            binders.FadeInClubShadows(0.2f);
            binders.FadeInNationalShadows(0.1f);
        }

        /// <summary>
        /// Reaches the same end state as OnAnimateIn with no tweens. The resting values are saved
        /// first so a later OnAnimateOut can restore them, then the binders are set aside and their
        /// shadows removed in zero time.
        /// </summary>
        protected override void PositionWatchMeForDirectAccess()
        {
            UpdateFieldOfView();
            Instances.Common.WatchMe.Rotation = rotation.ToQuaternion();
            Instances.Common.WatchMe.Position = position;

            SetStartingValues();
            binders.Club.Instance.X = -3f;
            binders.National.Instance.X = -3f;
            binders.FadeOutClubShadows(0);
            binders.FadeOutNationalShadows(0);
        }

        private void SetStartingValues()
        {
            clubBinderStartingX = binders.Club.Instance.X;
            nationalBinderStartingX = binders.National.Instance.X;
            internationalBinderStartingRotation = binders.International.Instance.Rotation.eulerAngles;
            internationalBinderStartingY = binders.International.Instance.LocalY;
        }
    }
}
