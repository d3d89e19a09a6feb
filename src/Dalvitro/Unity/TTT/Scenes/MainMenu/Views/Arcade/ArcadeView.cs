/*
 * Builds and runs the arcade screen of the main menu: stands with one picture per event, a
 * ball-firing robot and a game-service icon, all under one root instance, plus the camera, table
 * and title moves that bring the screen in and out. The constructor only stores callbacks and
 * picks camera, zoom and title values, and Prepare must run next to create the scene objects. Then
 * either Display (a full animated entry) or DisplayForDirectAccess (jumps straight to the end
 * pose) runs, and both finish through CommonInwardAnimations. The field of view read on entry is
 * kept in initialFieldOfView so AnimateOut can zoom back to it. While the screen is shown, the
 * title lives under container.
 */
#region Using Directives

using System;
using System.Collections;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces.GameServices;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using EaseType = iTween.EaseType;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
using Resolution = Dalvitro.Unity.Widgets.Resolution;
using Sfx = Dalvitro.Unity.TTT.Audio.Sfx;

#endregion

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Arcade
{
    public class ArcadeView : IDisposable
    {
        #region Public Methods

        /// <summary>
        /// Static, so it only touches shared singletons: it hides the ticker and resets the camera
        /// follow group, leaving every object this view built in place.
        /// </summary>
        public static void ReturnToMainMenu()
        {
            TickerUnity.Hide();
            StopCameraSwayingAndReset();
        }

        #endregion



        #region Private Methods

        private static void DisplayTicker(string text)
        {
            TickerUnity.Display(text);
        }



        private static void StartCameraSwaying()
        {
        }



        private static void StopCameraSwayingAndReset()
        {
            Instances.Common.CameraFollowGrp.StopSwayingAndReset();
        }

        #endregion



        #region Constructors

        /// <summary>
        /// Only stores its arguments and creates two empty instances; no scene content exists until
        /// Prepare runs.
        /// </summary>
        public ArcadeView(IInstance parent,
                          MenuOption titleMenuOption,
                          IBackButton backButton,
                          ArcadeViewModel model,
                          Action onBackButtonClicked,
                          Action<int, IInstance> onUnlockedEventClicked,
                          Action<int, IInstance> onLockedEventClicked,
                          Action onGameCenterClicked)
        {
            this.titleMenuOption = titleMenuOption;
            this.backButton = backButton;
            this.model = model;
            this.onBackButtonClicked = onBackButtonClicked;
            this.onUnlockedEventClicked = onUnlockedEventClicked;
            this.onLockedEventClicked = onLockedEventClicked;
            this.onGameCenterClicked = onGameCenterClicked;

            // container is created under the title's current parent, so moving the title into it
            // later keeps it at the same level of the hierarchy.
            instance = new EmptyInstance("ArcadeView", parent);
            container = new EmptyInstance("Container", titleMenuOption.Parent);

            // The three SwitchAR calls list their candidates in the same slot order, so title
            // position, zoom and camera position are chosen together; watchMePosition is the same
            // in every case.
            titlePosition = Resolution.SwitchAR(new Vector3(-2.53f, 4.7f, -3.4f), new Vector3(-2.53f, 4.7f, -3.4f), new Vector3(-2.06f, 4.81f, -3.4f), new Vector3(-4.39f, 4.49f, -2.74f), null, null, null, null, null, new Vector3(-4.39f, 4.49f, -2.74f));
            fieldOfView = Resolution.SwitchAR(35f, 35f, 39f, 30f, null, null, null, null, null, 30f);
            watchMePosition = new Vector3(0.1f, 3.022f, -1.579f);
            cameraPosition = Resolution.SwitchAR(new Vector3(4.22f, 4.7f, -5.84f), new Vector3(4.22f, 4.7f, -5.84f), new Vector3(4.22f, 4.7f, -5.84f), new Vector3(4.22f, 4.7f, -6.14f), null, null, null, null, null, new Vector3(4.22f, 4.7f, -6.14f));
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Reverses the entry. It folds the table, raises objects back to y 10 (the hidden height
        /// set in CreateObjects), hides the icon and title, and flies camera and WatchMe to the
        /// positions in data. The camera zooms back to initialFieldOfView over the same 2.7 s, and
        /// onComplete fires once that time has passed.
        /// </summary>
        public void AnimateOut(ReturnToMainMenuData data, Action onComplete)
        {
            Instances.MainMenu.Table.Animation["FoldUp"].Play(0.5f);

            // Stopping running tweens first keeps this raise from fighting an unfinished drop or
            // entry move.
            objects.StopAllTweens()
                   .MoveTo(easeType: EaseType.easeInCirc,
                           y: 10,
                           time: 0.4f);
            Sfx.Effects.ItemsRaiseUp().Play();

            gameServiceIcon.AnimateOut();

            robot.Stop();

            // The title is handed back to the container's parent before the container is disposed,
            // so it is not left under it.
            titleMenuOption.Parent = container.Parent;
            container.DisposeIfNotNull();
            titleMenuOption.AnimateOut();

            Instances.Common.Camera.StopAllTweens()
                     .MoveTo(easeType: EaseType.easeInOutQuad,
                             position: data.CameraPosition,
                             time: 2.7f);
            Instances.Common.WatchMe.StopAllTweens()
                     .MoveTo(easeType: EaseType.easeInOutQuad,
                             position: data.WatchMePosition,
                             time: 2.7f);

            // initialFieldOfView is set only by AnimateInCamera or DisplayForDirectAccess; if
            // neither ran, it still holds 0.
            Instances.Common.Camera.Zoom(initialFieldOfView, 2.7f);

            Wait.For(2.7f).Then(onComplete);
        }

        /// <summary>
        /// Stops the robot and moves the icon out; ReturnFromEventDetails undoes both steps and
        /// reattaches the back-button listener.
        /// </summary>
        public void ClearForEventDescription()
        {
            StopAnimations();
            gameServiceIcon.AnimateOutForEventDescription();
        }

        /// <summary>
        /// Timeline from the start: the title tween is queued at 0 s (it begins moving at 0.6 s),
        /// the camera flight starts at 0.5 s, objects drop and the robot appears at 1.5 s, the
        /// table unfolds at 1.6 s, and the shared tail starts at 2.7 s.
        /// </summary>
        public IEnumerator Display(Action onComplete)
        {
            TickerUnity.Hide();
            AnimateInTitle();

            yield return new WaitForSeconds(0.5f);

            // Not yielded on, so the camera keeps moving while this method carries on.
            AnimateInCamera().Asynchronously();

            yield return new WaitForSeconds(1);
            objects.SetPositionY(0);

            // Puts the stands on the first frame of Drop, which AnimateStands later plays from.
            stands.Animation["Drop"].Goto(0);

            robot.AnimateIn();
            Sfx.Effects.ItemsDropLand().Play(1.3f);

            yield return new WaitForSeconds(0.1f);

            //then the screen unfolds
            Instances.MainMenu.Table.Animation["FoldDown"].Play();
            Sfx.Effects.TableUnfold().Play();

            yield return new WaitForSeconds(1.1f);

            yield return CommonInwardAnimations(onComplete).Asynchronously();
        }

        /// <summary>
        /// Same end state as Display, but set at once. The field of view is captured before it is
        /// overwritten, and the title gets the same in-container offset and container rotation that
        /// AnimateInTitle tweens to, so both paths leave the title in the same pose.
        /// </summary>
        public IEnumerator DisplayForDirectAccess(Action onComplete)
        {
            TickerUnity.Clear();
            MainCamera cam = Instances.Common.Camera;
            initialFieldOfView = cam.FieldOfView;

            //transform the camera to the new place
            cam.FieldOfView = fieldOfView;
            cam.Position = cameraPosition;
            Instances.Common.WatchMe.Position = watchMePosition;

            //then the table opens and the title goes with it
            var size = titleMenuOption.Collider.GameObject.GetComponent<BoxCollider>().size;
            titleMenuOption.Parent = container;
            titleMenuOption.Position = new Vector3(size.y, -size.y / 2, -size.x / 2);
            container.Position = titlePosition;
            container.Rotation = new Vector3(0, 231.781f, 1.645f).ToQuaternion();
            Instances.MainMenu.Table.Animation["FoldDown"].GotoEnd();

            yield return CommonInwardAnimations(onComplete).Asynchronously();
        }

        /// <summary>
        /// Removes the back-button listener, the arcade colliders and the retained materials, then
        /// disposes the scene objects. objects goes before instance, its parent. The IfNotNull
        /// helpers let this run on fields that were never assigned.
        /// </summary>
        public void Dispose()
        {
            if (backButton != null)
            {
                backButton.EnsureListenerIsnt(OnBackButtonClicked);
            }

            Environment.DestroyArcadeColliders();
            container.DisposeIfNotNull();

            locksMaterial.ReleaseIfNotNull();
            standsMaterial.ReleaseIfNotNull();
            standsGreyMaterial.ReleaseIfNotNull();
            standsShadowMaterial1.ReleaseIfNotNull();
            standsShadowMaterial2.ReleaseIfNotNull();
            standsShadowMaterial3.ReleaseIfNotNull();

            robot.DisposeIfNotNull();
            gameServiceIcon.DisposeIfNotNull();
            stands.DisposeIfNotNull();
            objects.DisposeIfNotNull();
            instance.DisposeIfNotNull();
        }

        /// <summary>
        /// CreateObjects must run before CreateStands and CreateRobot, because both attach to
        /// objects. Display, AnimateOut and ReturnFromEventDetails all use what this creates, so
        /// Prepare has to come first.
        /// </summary>
        public void Prepare()
        {
            CreateColliders();
            backButton.SetClickListener(OnBackButtonClicked);
            CreateObjects();
            CreateStands(objects);
            CreateRobot();
            CreateGameCenter();
        }

        /// <summary>
        /// Select returns a different option, and that one moves to a fixed point at the original
        /// title's height; onComplete fires when the 0.25 s move ends.
        /// </summary>
        public void PunchOutTitle(Action onComplete)
        {
            var newOption = titleMenuOption.Select();
            newOption.MoveTo(easeType: EaseType.easeInOutQuad,
                             position: new Vector3(1.188f, titleMenuOption.Y, -3.032f),
                             time: 0.25f,
                             onComplete: onComplete);
        }

        /// <summary>
        /// Restarts the robot in mode 1 here, while the entry path uses mode 2 through
        /// FireBallsFromTheRobot.
        /// </summary>
        public void ReturnFromEventDetails()
        {
            backButton.SetClickListener(OnBackButtonClicked);
            robot.Start(1);
            DisplayTicker(model.TickerText);
            gameServiceIcon.AnimateIn();
        }

        #endregion



        #region Private Methods

        /// <summary>
        /// Two legs. First a 2.3 s swing out to x 5.9, z -7.33, keeping the final height. After 2.4
        /// s (0.1 s past that move) comes a 1.5 s zoom and move into the final pose. The starting
        /// field of view is saved before the zoom changes it.
        /// </summary>
        private IEnumerator AnimateInCamera()
        {
            var cam = Instances.Common.Camera;
            initialFieldOfView = cam.FieldOfView;

            Instances.Common.WatchMe.MoveTo(easeType: EaseType.easeInOutQuad,
                                            position: new Vector3(0.4f, watchMePosition.y, 0.018f),
                                            time: 2.3f);

            cam.MoveTo(easeType: EaseType.easeInOutQuad,
                       position: new Vector3(5.9f, cameraPosition.y, -7.33f),
                       time: 2.3f);
            yield return new WaitForSeconds(2.4f);

            cam.Zoom(fieldOfView, 1.5f);

            Instances.Common.WatchMe.MoveTo(easeType: EaseType.easeInOutQuad,
                                            position: watchMePosition,
                                            time: 1.5f);

            cam.MoveTo(easeType: EaseType.easeInOutQuad,
                       position: cameraPosition,
                       time: 1.5f);
        }

        /// <summary>
        /// Pivot trick: the title is placed inside container at an offset taken from its collider
        /// size, and container is placed at the original position minus that offset, so the title
        /// first appears unmoved. For example, with original (0, 3, 0) and size (2, 1, z), the
        /// offset is (1, -0.5, -1) and container starts at (-1, 3.5, 1). Then container flies
        /// through (0, 4.2, -1.6) to titlePosition and turns to the same angles
        /// DisplayForDirectAccess sets.
        /// </summary>
        private void AnimateInTitle()
        {
            var origPostion = titleMenuOption.Position;
            var size = titleMenuOption.Collider.GameObject.GetComponent<BoxCollider>().size;
            var newPosition = new Vector3(size.y, -size.y / 2, -size.x / 2);
            titleMenuOption.Position = newPosition;
            titleMenuOption.Parent = container;

            container.Position = origPostion - newPosition;
            container.MoveTo(easeType: EaseType.easeInOutQuad,
                             path: new[] { new Vector3(0, 4.2f, -1.6f), titlePosition },
                             time: 2.5f,
                             delay: 0.6f)
                     .RotateTo(easeType: EaseType.easeInOutQuad,
                               x: 0,
                               y: 231.781f,
                               z: 1.645f,
                               time: 2.5f,
                               delay: 0.6f);
        }

        /// <summary>
        /// Shared tail of both entry paths. Setting objects and stands to y 0 matters for direct
        /// access, where objects still sits at the hidden height of 10. Stands drop at 0 s, the
        /// ticker and robot fire start at 0.5 s, the back button shows at 1.3 s, and the icon and
        /// onComplete follow at 1.7 s.
        /// </summary>
        private IEnumerator CommonInwardAnimations(Action onComplete)
        {
            objects.SetPositionY(0);
            stands.Y = 0;
            gameServiceIcon.PrepareForInwardAnimation();
            AnimateStands();

            yield return new WaitForSeconds(0.5f);

            Sfx.Effects.BooksDrop().Play(0.2f);

            DisplayTicker(model.TickerText);
            FireBallsFromTheRobot();

            yield return new WaitForSeconds(0.8f);

            backButton.Show();
            yield return new WaitForSeconds(0.4f);

            StartCameraSwaying();
            gameServiceIcon.AnimateIn();
            onComplete();
        }

        /// <summary>
        /// The shadows start at alpha 0 (set in CreateStands) and end at 0.85 s, 1.12 s and 1.38 s,
        /// one for each star tier in order.
        /// </summary>
        private void AnimateStands()
        {
            stands.Animation["Drop"].Play();

            //animate shadows
            oneStarShadow.FadeTo(1,
                                 delay: 0.2f,
                                 time: 0.65f,
                                 easeType: EaseType.linear);
            twoStarShadow.FadeTo(1,
                                 delay: 0.2f,
                                 time: 0.92f,
                                 easeType: EaseType.linear);
            threeStarShadow.FadeTo(1,
                                   delay: 0.26f,
                                   time: 1.12f,
                                   easeType: EaseType.linear);
        }

        /// <summary>
        /// Colliders are loaded, configured, then enabled; Dispose removes them through
        /// DestroyArcadeColliders.
        /// </summary>
        private void CreateColliders()
        {
            Environment.LoadCollidersForArcade();
            Environment.ConfigureCollidersArcade();
            Environment.EnableColliders();
        }

        /// <summary>
        /// Under the sticker's node, child 0 is used as the lock picture and child 1 as the stand
        /// picture. A locked event shows both with the grey stand material, and a click on either
        /// reports the clicked piece to onLockedEventClicked. An unlocked event hides the lock and
        /// only the stand is clickable. Each clickable piece gets a MeshCollider before its
        /// listener.
        /// </summary>
        private void CreateEventPicture(ArcadeViewModel.EventModel em)
        {
            var newPicturesPlace = stands.FindChild(em.StickerPath);
            var locksPic = new StandardInstance(newPicturesPlace.GameObject.transform.GetChild(0).gameObject);
            var standsPic = new StandardInstance(newPicturesPlace.GameObject.transform.GetChild(1).gameObject);

            if (em.Locked)
            {
                InstanceExtensions.AddMaterial(locksPic, standsMaterial);
                InstanceExtensions.AddMaterial(standsPic, standsGreyMaterial);
                locksPic.Enable();
                standsPic.AddComponent<MeshCollider>();
                locksPic.AddComponent<MeshCollider>();
                standsPic.AddClickListener((i, hp) =>
                                           {
                                               onLockedEventClicked(em.Id, standsPic);
                                           }
                                          );
                locksPic.AddClickListener((i, hp) =>
                                          {
                                              onLockedEventClicked(em.Id, locksPic);
                                          }
                                         );
            }
            else
            {
                InstanceExtensions.AddMaterial(standsPic, standsMaterial);
                locksPic.Disable();
                standsPic.Enable();
                standsPic.AddComponent<MeshCollider>();
                standsPic.AddClickListener((i, hp) =>
                                           {
                                               onUnlockedEventClicked(em.Id, standsPic);
                                           }
                                          );
            }
        }

        /// <summary>
        /// The icon comes from SL rather than being created here, and its Clicked event forwards
        /// straight to onGameCenterClicked.
        /// </summary>
        private void CreateGameCenter()
        {
            gameServiceIcon = SL.Get<IGameServiceArcadeIcon>();
            gameServiceIcon.Clicked += onGameCenterClicked;
        }

        /// <summary>
        /// Starts 10 units up, so it stays out of view until an entry path sets y to 0.
        /// </summary>
        private void CreateObjects()
        {
            objects = new CompositeInstance("Objects", null, instance);
            objects.SetPositionY(10);
        }

        private void CreateRobot()
        {
            robot = new AdvancedRobot(new RobotControlPanel());
            robot.Load(objects);
        }

        /// <summary>
        /// Two stands per tier, ids 1 to 6, share standsMaterial, and only locked pictures use the
        /// grey one. Each shadow gets its own material, and AnimateStands fades the three at
        /// different rates.
        /// </summary>
        private void CreateStands(IInstance parent)
        {
            stands = Assets.Models.MainMenu.Arcade.ArcadeStands.Instantiate(parent: parent);
            standsMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.MainMenu.Arcade.Stands).Retain();
            standsGreyMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumGreyScale, Assets.Textures.MainMenu.Arcade.Stands).Retain();
            standsGreyMaterial.Material.renderQueue = RenderQueue.NearSideTableFurniture;

            //one star
            AddStandMaterial("oneStar", 1);
            AddStandMaterial("oneStar", 2);

            //two star
            AddStandMaterial("twoStar", 3);
            AddStandMaterial("twoStar", 4);

            //three star
            AddStandMaterial("threeStar", 5);
            AddStandMaterial("threeStar", 6);

            stands.FindChild("oneStar/starSingle").AddMaterial(standsMaterial);
            stands.FindChild("twoStar/starDouble").AddMaterial(standsMaterial);
            stands.FindChild("threeStar/starTriple").AddMaterial(standsMaterial);

            //shadows
            standsShadowMaterial1 = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.MainMenu.Arcade.StandShadows).Retain();
            standsShadowMaterial2 = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.MainMenu.Arcade.StandShadows).Retain();
            standsShadowMaterial3 = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.MainMenu.Arcade.StandShadows).Retain();
            oneStarShadow = stands.FindChild("shadows/shadowOneStar");
            twoStarShadow = stands.FindChild("shadows/shadowTwoStar");
            threeStarShadow = stands.FindChild("shadows/shadowThreeStar");
            oneStarShadow.AddMaterial(standsShadowMaterial1);
            twoStarShadow.AddMaterial(standsShadowMaterial2);
            threeStarShadow.AddMaterial(standsShadowMaterial3);
            // Drop is stopped right away and played only later, from AnimateStands.
            stands.Animation["Drop"].Stop();

            oneStarShadow.SetAlpha(0);
            twoStarShadow.SetAlpha(0);
            threeStarShadow.SetAlpha(0);

            foreach (var e in model.Events)
            {
                CreateEventPicture(e);
            }
        }

        /// <summary>
        /// The id is zero-padded to three digits, so star "twoStar" with id 4 yields paths such as
        /// "twoStar/stand_004/base_stand_004"; ids above 999 would give more digits.
        /// </summary>
        private void AddStandMaterial(string star,
                                      int id)
        {
            var index = id.ToString("D3");
            stands.FindChild("{0}/stand_{1}/base_stand_{1}".Fill(star, index)).AddMaterial(standsMaterial);
            stands.FindChild("{0}/stand_{1}/stemLower_stand_{1}".Fill(star, index)).AddMaterial(standsMaterial);
            stands.FindChild("{0}/stand_{1}/stemUpper_stand_{1}".Fill(star, index)).AddMaterial(standsMaterial);
        }

        private void FireBallsFromTheRobot()
        {
            robot.ControlPanel.Angle = 0.13f;
            robot.ControlPanel.AngleEnabled = true;
            robot.ControlPanel.Frequency = 30;
            robot.ControlPanel.Speed = 70;
            robot.ControlPanel.Spin = Vector2.zero;
            robot.Start(2);
        }

        /// <summary>
        /// A named method is used so that the same delegate passed to SetClickListener can later be
        /// matched by EnsureListenerIsnt; a fresh lambda would not compare equal.
        /// </summary>
        private void OnBackButtonClicked()
        {
            onBackButtonClicked();
        }

        private void StopAnimations()
        {
            robot.Stop();
        }

        #endregion



        #region Fields

        readonly IBackButton backButton;

        /// <summary>
        /// The readonly positions and fieldOfView are fixed in the constructor and shared by both
        /// entry paths.
        /// </summary>
        readonly Vector3 cameraPosition;
        readonly EmptyInstance container;
        readonly float fieldOfView;
        readonly IInstance instance;
        readonly ArcadeViewModel model;
        readonly Action onBackButtonClicked;
        readonly Action onGameCenterClicked;
        readonly Action<int, IInstance> onLockedEventClicked;
        readonly Action<int, IInstance> onUnlockedEventClicked;
        readonly MenuOption titleMenuOption;
        readonly Vector3 titlePosition;
        readonly Vector3 watchMePosition;
        IGameServiceArcadeIcon gameServiceIcon;
        /// <summary>
        /// Field of view from before the screen was entered; AnimateOut zooms back to it.
        /// </summary>
        float initialFieldOfView;
        IMaterialis locksMaterial;
        IInstance objects;
        AdvancedRobot robot;
        IInstance stands;
        IMaterialis standsMaterial;
        IMaterialis standsGreyMaterial;
        IMaterialis standsShadowMaterial1;
        IMaterialis standsShadowMaterial2;
        IMaterialis standsShadowMaterial3;
        IInstance oneStarShadow;
        IInstance twoStarShadow;
        IInstance threeStarShadow;

        #endregion
    }
}
