/*
 * Shared base for tutorial views. It holds the camera, watch target, robot, back button, material
 * and graphic cache, and turns the tutorial environment colliders into the four ball events of
 * ITutorialScreenInputs. LoadResources creates the resources, calls OnLoadResources for subclass
 * setup, and then loads and configures the colliders. Dispose destroys the colliders and releases
 * the resources it created.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
    public abstract class TutorialViewBase : IDisposable, ITutorialScreenInputs
    {
        /// <summary>
        /// Named scene object that the subclass loads its robot into; Dispose destroys it last.
        /// </summary>
        protected readonly EmptyInstance instance;
        private GraphicCache graphicCache;
        private Action<IBall> ballCrossedTheNet;
        private Action<IBall> ballHitEnvironment;
        private Action<IBall> ballHitFarSide;
        private Action<IBall> ballHitNearSide;

        protected TutorialViewBase()
        {
            this.Camera = Instances.Common.Camera;
            this.WatchMe = Instances.Common.WatchMe;
            this.instance = new EmptyInstance("TutorialView");
            // Empty delegates let a collider callback fire before any screen has subscribed.
            this.ballCrossedTheNet = (b) => { };
            this.ballHitEnvironment = (b) => { };
            this.ballHitFarSide = (b) => { };
            this.ballHitNearSide = (b) => { };
        }

        public event Action<IBall> BallCrossedTheNet
        {
            add { this.ballCrossedTheNet += value; }
            remove { this.ballCrossedTheNet -= value; }
        }

        public event Action<IBall> BallHitEnvironment
        {
            add { this.ballHitEnvironment += value; }
            remove { this.ballHitEnvironment -= value; }
        }

        public event Action<IBall> BallHitFarSide
        {
            add { this.ballHitFarSide += value; }
            remove { this.ballHitFarSide -= value; }
        }

        public event Action<IBall> BallHitNearSide
        {
            add { this.ballHitNearSide += value; }
            remove { this.ballHitNearSide -= value; }
        }

        /// <summary>
        /// Set only in LoadResources, so it is unset until that method runs.
        /// </summary>
        public IBackButton BackButton { get; private set; }

        public GraphicCache GraphicCache
        {
            get { return this.graphicCache; }
        }

        public MainCamera Camera { get; private set; }

        public IMaterialis Material { get; private set; }

        public AdvancedRobot Robot { get; protected set; }

        public IInstance WatchMe { get; private set; }

        public virtual void Dispose()
        {
            // The colliders are removed first, before the resources, undoing the last steps of
            // LoadResources.
            Environment.DestroyRobotEnvironmentColliders();
            this.Material.ReleaseIfNotNull();
            this.BackButton.DisposeIfNotNull();
            this.GraphicCache.DisposeIfNotNull();
            this.Robot.DisposeIfNotNull();
            this.instance.DisposeIfNotNull();
        }

        public void LoadResources()
        {
            // Retain here is paired with ReleaseIfNotNull in Dispose.
            this.Material = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Atlases.LessonsAtlas).Retain();
            this.BackButton = SL.Get<IScreenFactory>().TempWidgets.CreateBackButton();
            this.graphicCache = new GraphicCache();
            // Runs before the colliders are loaded and configured, so subclass setup such as
            // creating the robot happens first.
            this.OnLoadResources();
            Environment.LoadRobotEnvironmentColliders();
            Environment.EnableColliders();
            // Each collider callback reads the private delegate field at call time, so handlers
            // added after LoadResources still receive events. The second argument passed to the
            // near-side and environment callbacks is dropped.
            Environment.ConfigureCollidersTutorial(b =>
                {
                    this.ballHitFarSide(b);
                },
                (b, cw) =>
                {
                    this.ballHitNearSide(b);
                },
                (b, cw) =>
                {
                    this.ballHitEnvironment(b);
                },
                (b) =>
                {
                    this.ballCrossedTheNet(b);
                });
        }

        protected virtual void OnLoadResources()
        {
        }
    }
}
