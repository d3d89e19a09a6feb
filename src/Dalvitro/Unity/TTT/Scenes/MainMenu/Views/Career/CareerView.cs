/*
 * Runs the career screen of the main menu: it builds a workbench model, binders, trophies and a
 * player card, puts the title option inside a scaled and rotated container, and sequences the
 * camera, title and widget animations. The constructor only fixes positions and the container;
 * LoadResources must run before Display, AnimateIn, the trophy methods or the binder calls,
 * because it creates Binders, trophies and PlayerCard. Display and AnimateInCamera both save the
 * camera's field of view so that AnimateOutCamera can zoom back to it. The ticker and reputation
 * are shown and hidden together, and the game-center methods pause and restore camera sway,
 * trophies and the back button.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces.GameServices;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Temp;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

#pragma warning disable 0108

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
    public class CareerView : IDisposable
    {
        private readonly IBackButton backButton;
        /// <summary>
        /// Created under the title's parent at construction and holds the title while the view is
        /// up.
        /// </summary>
        private readonly EmptyInstance container;
        private readonly int fieldOfView;
        private readonly Action onAwardsRequested;
        private readonly Action onClubRequested;
        private readonly Action onGameCenterRequested;
        private readonly Action onInternationalRequested;
        private readonly Action onNationalRequested;
        private readonly ReputationController reputation;
        private readonly Func<string> requestTickerText;
        private readonly Vector3 titlePosition;
        /// <summary>
        /// The camera's field of view before this view changed it, read back by AnimateOutCamera.
        /// </summary>
        private float initialFieldOfView;
        /// <summary>
        /// Not readonly because Dispose drops the reference without disposing it.
        /// </summary>
        private MenuOption titleOption;
        private Trophies trophies;
        private IUnlockNewPlayerCard unlockPlayerCardScreen;
        private IInstance workbench;
        private IMaterialis workbenchMaterial;

        public CareerView(
            IInstance parent,
            ReputationController reputation,
            MenuOption titleOption,
            IBackButton backButton,
            Action onAwardsRequested,
            Action onGameCenterRequested,
            Action onClubRequested,
            Action onNationalRequested,
            Action onInternationalRequested,
            Func<string> requestTickerText)
        {
            this.reputation = reputation;
            this.titleOption = titleOption;
            this.backButton = backButton;
            this.onAwardsRequested = onAwardsRequested;
            this.onGameCenterRequested = onGameCenterRequested;
            this.onClubRequested = onClubRequested;
            this.onNationalRequested = onNationalRequested;
            this.onInternationalRequested = onInternationalRequested;
            this.requestTickerText = requestTickerText;

            Instance = new EmptyInstance("CareerView", parent);

            // The title's resting place depends on aspect ratio: on 16:9 it sits at x 3.2, against
            // 2.94 by default.
            titlePosition = Resolution.SwitchAR(
                _default: new Vector3(2.94f, 4.881f, -14.152f),
                _3to2: new Vector3(2.94f, 4.881f, -14.152f),
                _4to3: new Vector3(2.9f, 4.91f, -14.152f),
                _16to9: new Vector3(3.2f, 4.91f, -14.152f),
                _wides: new Vector3(3.15f, 4.91f, -14.152f));
            // Wide screens get the narrowest view (32) and 4:3 the widest (42).
            fieldOfView = Resolution.SwitchAR(
                _default: 38,
                _3to2: 38,
                _4to3: 42,
                _16to9: 38,
                _wides: 32);

            container = new EmptyInstance("Container", titleOption.Parent);
        }

        public Binders Binders { get; private set; }
        
        public IInstance Instance { get; private set; }

        public IPlayerCard PlayerCard { get; private set; }

        public void AnimateIn(Action onComplete)
        {
            TickerUnity.Hide();

            // The camera and title animations start first, and the sway starts after 2.7s. The
            // binders, trophies, ticker and back button then follow with their own waits. The back
            // button receives the chain's continuation, so onComplete comes last.
            Start
                .With(AnimateInCamera)
                .Then(AnimateInTitle)
                .Wait(2.7f).Then(StartSwayingTheCamera)
                .Then(Binders.AnimateIn)
                .Wait(0.7f).Then(trophies.AnimateIn)
                .Wait(0.8f).Then(ShowTickerAndReputation)
                .Then(oc => backButton.Show(0.0f, oc))
                .Then(onComplete)
                .Run();
        }

        public void AnimateOut()
        {
            // The title goes back to the container's parent, which was its own parent at
            // construction, before the container is disposed.
            titleOption.Parent = container.Parent;
            container.DisposeIfNotNull();

            StopSwayingTheCameraAndReset();
            HideTickerAndReputation();
        }

        public void AnimateOutCamera(ReturnToMainMenuData data, Action onComplete)
        {
            // Only the WatchMe move carries onComplete, so the callback follows that 2.7s move;
            // the zoom runs alongside it with no callback.
            Instances.Common.Camera
                .Zoom(initialFieldOfView, 2.7f, onComplete: null)
                .MoveTo(null, iTween.EaseType.easeInOutQuad, null, position: data.CameraPosition, time: 2.7f);

            Instances.Common.WatchMe
                .MoveTo(null, iTween.EaseType.easeInOutQuad, null, position: data.WatchMePosition, time: 2.7f, onComplete: onComplete);
        }

        public void ClearForGameCenter()
        {
            StopSwayingTheCameraAndReset();
            DisableTrophies();
            backButton.Hide();
            TickerUnity.Hide();
            reputation.Hide();
        }

        public void DisableTrophies() => trophies.Disable();

        public void Display(Action onComplete = null)
        {
            // Sets the end state of AnimateIn at once. WatchMe always gets the default-ratio
            // point, including on wide screens, where AnimateInCamera uses y 2.46 instead.
            initialFieldOfView = Instances.Common.Camera.FieldOfView;
            Instances.Common.WatchMe.Position = new Vector3(1.539f, 2.121f, -14.98f);
            Instances.Common.Camera.Position = new Vector3(1.47f, 6.8f, -12f);
            Instances.Common.Camera.FieldOfView = fieldOfView;

            var size = titleOption.Collider.GameObject.GetComponent<BoxCollider>().size;

            titleOption.Parent = container;
            // Offsets the title by its collider size: a size of (2, 0.5, 1) gives (0.5, -0.25,
            // -1).
            titleOption.Position = new Vector3(size.y, -(size.y / 2), -(size.x / 2));
            titleOption.Rotation = Vector3.zero.ToQuaternion();

            container.Position = titlePosition;
            // The same rotation and scale that AnimateInTitle tweens the container to.
            container.Rotation = new Vector3(10.696f, 103.694f, 329.436f).ToQuaternion();
            container.LocalScale = new Vector3(0.31f, 0.31f, 0.31f);

            Binders.Display();
            trophies.Display();
            onComplete.InvokeIfNotNull();
        }

        public void DisplayUnlockedPlayerCardScreen(IPlayerCard playerCard)
        {
            // When the unlock screen completes, it shows the ticker and reputation again and
            // enables input.
            unlockPlayerCardScreen = SL
                .Get<IScreenFactory>()
                .CreateUnlockNewPlayerCard(
                    new Player1(),
                    playerCard,
                    () =>
                    {
                        ShowTickerAndReputation();
                        Context.Input.Enable();
                    });
            unlockPlayerCardScreen.ZOrder = 20.0f; // should always be on top
            unlockPlayerCardScreen.Prepare(null);

            // After 2.5s the ticker and reputation hide at the same moment the unlock screen
            // displays, and input is enabled after both.
            Start
                .Wait(2.5f)
                .Join(HideTickerAndReputation, unlockPlayerCardScreen.Display)
                .Then(Context.Input.Enable)
                .Run();
        }

        public void Dispose()
        {
            container.DisposeIfNotNull();
            // Pairs with the Retain in LoadResources.
            workbenchMaterial.ReleaseIfNotNull();

            // The title option is dropped but not disposed.
            titleOption = null;
            
            Binders.DisposeIfNotNull();
            trophies.DisposeIfNotNull();
            workbench.DisposeIfNotNull();
            Instance.DisposeIfNotNull();

            unlockPlayerCardScreen.DisposeIfNotNull();
            PlayerCard.DisposeIfNotNull();
        }

        public void EnableTrophies() => trophies.Enable();

        public void HideTickerAndReputation()
        {
            TickerUnity.Hide();
            reputation.Hide();
        }

        public void LoadResources()
        {
            // The workbench hangs under this view's Instance, so disposing Instance follows the
            // workbench's own disposal in Dispose.
            workbench = Assets.Models.Career.Workbench.Instantiate(parent: Instance);

            workbenchMaterial = new Materialis(
                    Assets.Shaders.SelfIllum,
                    Assets.Textures.CareerMode.Workbench)
                .Retain();
            
            workbench.Z = 0.02f;
            workbench.SetRotationY(180);
            workbench.AddMaterial(workbenchMaterial);

            // The binders get the club, national and international callbacks from the constructor.
            Binders = new Binders(onClubRequested, onNationalRequested, onInternationalRequested);

            // The game service builds the workbench text from the awards and game-center
            // callbacks.
            var workbenchText = SL.Get<IGameService>().GetWorkbenchText(onAwardsRequested, onGameCenterRequested);
            trophies = new Trophies(workbenchText);

            PlayerCard = SL.Get<IScreenFactory>().TempWidgets
                .CreatePlayerCard(PlayerCardData.From(new Player1()), "PlayerCard");
            // Moves the card down by one full screen height.
            PlayerCard.Y = -YScreen.height;
        }

        /// <summary>
        /// Keeps the title's current Y and moves only X and Z, over 0.25s.
        /// </summary>
        public void PunchOutTitle(Action onComplete) =>
            titleOption
                .Select()
                .MoveTo(0, iTween.EaseType.easeInOutQuad, position: new Vector3(0.94f, titleOption.Y, -3.05f), time: 0.25f, onComplete: onComplete);

        public void RestoreFromGameCenter()
        {
            // Reverses ClearForGameCenter step by step.
            StartSwayingTheCamera();
                
            EnableTrophies();
            backButton.Show();
            ShowTickerAndReputation();
        }

        public void ShowTickerAndReputation()
        {
            UpdateTicker();
            reputation.Display();
        }

        public void StartSwayingTheCamera() => Instances.Common.CameraFollowGrp.ResetThenStartSwaying(-0.06f);

        public void StopSwayingTheCameraAndReset(Action onComplete = null)
        {
            // onComplete is invoked before the sway is stopped, not after.
            onComplete.InvokeIfNotNull();
            Instances.Common.CameraFollowGrp.StopSwayingAndReset();
        }

        /// <summary>
        /// The ticker text is requested anew on every call, so it reflects current state.
        /// </summary>
        public void UpdateTicker() => TickerUnity.Display(requestTickerText.Invoke());
        
        private void AnimateInCamera()
        {
            // Saved here as well as in Display, because AnimateIn can run without Display.
            initialFieldOfView = Instances.Common.Camera.FieldOfView;

            // Only wide screens raise the WatchMe target, to y 2.46.
            var AR3 = Resolution.SwitchAR(
                _default: new Vector3(1.539f, 2.121f, -14.98f),
                _wides: new Vector3(1.539f, 2.46f, -14.98f));

            // After a 0.6s delay, WatchMe curves through (1.539, 1.5, -9) and reaches AR3 2.3s
            // later, so it arrives at 2.9s.
            Instances.Common.WatchMe
                .MoveTo(0.6f, iTween.EaseType.easeInOutQuad, path: new[] { new Vector3(1.539f, 1.5f, -9f), AR3 }, time: 2.3f);

            Instances.Common.Camera
                .Zoom(fieldOfView, 2.3f, 0.6f, onComplete: null)
                .MoveTo(0.6f, iTween.EaseType.easeInOutQuad, position: new Vector3(1.47f, 6.8f, -12f), time: 2.3f);
        }

        private void AnimateInTitle()
        {
            var titlePos = titleOption.Position;
            var size = titleOption.Collider.GameObject.GetComponent<BoxCollider>().size;
            // The same collider-based offset as in Display.
            var newTitlePos = new Vector3(size.y, -(size.y / 2), -(size.x / 2));

            titleOption.Position = newTitlePos;
            titleOption.Parent = container;

            // The container is placed so that the reparented title keeps its position while the
            // container is unscaled and unrotated. A title at (3, 5, -14) with offset (0.5, -0.25,
            // -1) gives a container at (2.5, 5.25, -13).
            container.Position = titlePos - newTitlePos;

            // From 1.5s the container shrinks to 0.31 over 1.2s, snaps to its final rotation, and
            // jumps to titlePosition at y 5.15. At 2.9s it eases down to titlePosition over 0.8s.
            container
                .ScaleTo(1.5f, new Vector3(0.31f, 0.31f, 0.31f), 1.2f)
                .RotateTo(1.5f, iTween.EaseType.easeInOutQuad, true, time: 0, x: 10.696f, y: 103.694f, z: 329.436f)
                .MoveTo(1.5f, iTween.EaseType.easeInOutQuad, position: titlePosition.SetY(5.15f), time: 0)
                .MoveTo(2.9f, iTween.EaseType.easeOutQuad, position: titlePosition, time: 0.8f);
        }
    }
}
