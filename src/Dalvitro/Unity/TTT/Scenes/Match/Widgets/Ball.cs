/*
 * Wraps a table-tennis ball GameObject whose state lives almost entirely in a BallData component,
 * so most properties forward to it and another Ball built around the same object sees the same
 * values. The prefab constructor builds the whole ball: texture, table shadow, trail, net
 * detectors and bounciness. A bat hit starts a side spinner and, when a target is set, a top
 * spinner, and both push velocity back through callbacks. Table hits notify the spinners and
 * restore a one-off bounciness, and environment hits swap both for null spinners. Pause and Resume
 * freeze and restore physics, and each update moves the shadow, tints the trail and turns the ball
 * toward the camera.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    using System;
    using Behaviours;
    using Controllers;
    using Controllers.CpuScripts;
    using Unity.Extensions;
    using Unity.Widgets;
    using UnityEngine;
    using Lanrimex.Core.Diagnostics;
    using BounceResetBehaviour = Dalvitro.Unity.TTT.Behaviours.BounceResetBehaviour;


    [Logger(LogLevels.None, "/logs/ball.log")]
    [Logger(LogLevels.None, "/logs/umpireAndBall.log")]
    public class Ball : Instance, IBall
    {
        // F I E L D S

        public const float DefaultBounciness = 0.65f;
        /// <summary>
        /// Set by the parameterless constructor that both public constructors chain to, and used
        /// each frame by OnUpdate to turn the ball toward the camera.
        /// </summary>
        private readonly Unity.TTT.Widgets.MainCamera camera;
        private readonly BallData data;
        private readonly TrailRenderer trailRenderer;
        /// <summary>
        /// Set to true by the prefab constructor. Once DisableTrailVelocityColouring clears it,
        /// nothing in this class sets it back.
        /// </summary>
        private bool trailVelocityColouring;
        /// <summary>
        /// Velocity saved by Pause and written back by Resume. It only holds a meaningful value
        /// between those two calls.
        /// </summary>
        private Vector3 velocity;
        private bool paused;
        /// <summary>
        /// Both detectors are created only by the prefab constructor, then paused, resumed and
        /// disposed together with the ball.
        /// </summary>
        private BallSittingOnNetDetector sittingOnNetDetector;
        private BallStuckInNetDetector stuckInNetDetector;

        /// <summary>
        /// Speed measured on the previous frame. SetTrailColourDependentOnBallVelocity compares
        /// against it to detect a change, or a drop below the 10 threshold.
        /// </summary>
        private float magnitude;



        // P R O P E R T I E S

        private IInstance shadow { get { return data.Shadow; } set { data.Shadow = value; } }
        /// <summary>
        /// Spinners are stored in BallData. Every assignment in this class puts in either a
        /// supplied spinner or a NullBallSpinner/NullTopSpinner, so calls such as Stop, Pause and
        /// HitTable are made without null checks.
        /// </summary>
        private IBallSpinner spinner { get { return data.Spinner; } set { data.Spinner = value; } }
        private ITopSpinner topSpinner { get { return data.TopSpinner; } set { data.TopSpinner = value; } }


        /// <summary>
        /// Adopts an existing ball object and reuses the BallData already on it instead of adding
        /// one. It does not look up the trail, create a shadow or create the net detectors.
        /// </summary>
        public Ball(GameObject go) : this()
        {
            GameObject = go;
            data = GameObject.GetComponent<BallData>();
        }

        public Ball(Colour colour, string name = null, int? id = null, Vector3? position = null, bool enabled = false, float? trailTime = null, bool tempDisableSideSpin = false) : this()
        {
            // The prefab instance is only used to supply the GameObject that this Ball then owns.
            // Its name defaults to "Ball", and the shadow name is derived from it.
            var ball = Assets.Prefabs.Match.Ball.Instantiate(position, name: name ?? "Ball", layer:Layers.Ball);
            ball.Enabled = enabled;

            GameObject = ball.GameObject;
            // BallData must be added before Id, TempDisableSideSpin or any other forwarding
            // property is touched, because their setters write into it.
            data = GameObject.AddComponent<BallData>();               
            Id = id;
            TempDisableSideSpin = tempDisableSideSpin;            

            SetTexture(colour);
            CreateTableShadow(position, ball);
            EnableEvents();
            
            var trailRendererAsArray = GameObject.GetComponentsInChildren<TrailRenderer>(true);
            // Takes the first TrailRenderer among the children, inactive ones included, or null
            // when there is none. A trail time is applied only when both a trail exists and
            // trailTime is given.
            trailRenderer = (trailRendererAsArray == null || trailRendererAsArray.Length == 0) ? null : trailRendererAsArray[0];
            
            if (trailRenderer != null && trailTime.HasValue) {
                trailRenderer.time = trailTime.Value;
            }
            trailVelocityColouring = true;

            // This changes the shared material, so every renderer that uses the same material gets
            // the same render queue.
            GameObject.GetComponent<Renderer> ().sharedMaterial.renderQueue = RenderQueue.Ball;            
            AddBounceResetBehaviourToPreventUnityEditorFromCrashingWhenTryingToWriteOverclockedBounceValueToDisk ();
            sittingOnNetDetector = new BallSittingOnNetDetector(this);
            stuckInNetDetector = new BallStuckInNetDetector(this);
            // MaxBounciness is set first so that the 1.25 cap is already in place when the
            // Bounciness setter runs Cap on 0.65.
            MaxBounciness = 1.25f;
            Bounciness = DefaultBounciness;
            data.Sfx = new BallSfx ();
        }

        Ball()
        {
            camera = Instances.Common.Camera;
        }


        // P R O P E R T I E S

        public Vector3 ActualTargetPosition => SpinTargetPosition ?? TargetPosition ?? Vector3.one;
        public bool BoostApplied { get { return data.BoostApplied; } set { data.BoostApplied = value; } }

        public event Action<IBall> HitByBat {
            add { data.HitByBat += value; }
            remove { data.HitByBat -= value; }
        }

        public float Bounciness {
            get {
                return data.Bounciness;
            }
            set {
                // The value goes through Cap(MaxBounciness) and then Round(4). The result is
                // stored in data even when there is no GameObject, collider or physic material to
                // receive it.
                var rounded = value.Cap(MaxBounciness).Round(4);
                data.Bounciness = rounded;

                if (GameObject == null) {
                    return;
                }

                var col = GameObject.GetComponent<Collider>();
                if (col == null || col.sharedMaterial == null) {
                    return;
                }

                // A sharedMaterial is written here, so every collider that uses the same
                // PhysicMaterial changes its bounciness as well.
                col.sharedMaterial.bounciness = rounded;
            }
        }

        public int? Id { get { return data.Id; } private set { data.Id = value; } }
        public Vector3? LastBouncePos { get { return data.BouncePos; } set { data.BouncePos = value; } }
        public Vector3? LaunchVelocity { get { return data.LaunchVelocityVector; } set { data.LaunchVelocityVector = value; } }        

        public float MaxBounciness {
            get {
                return data.MaxBounciness;
            }
            set {
                data.MaxBounciness = value;
                // Lowering the cap below the current value pulls Bounciness down through its
                // setter, which also updates the collider. Raising the cap leaves Bounciness
                // unchanged.
                if (Bounciness > data.MaxBounciness) {
                    Bounciness = data.MaxBounciness;
                }
            }
        }

        public ServiceType? ServiceType { get { return data.ServiceType; } set { data.ServiceType = value; } }
        public IBallShadowAnimator ShadowAnimator { get { return data.ShadowAnimator; } set { data.ShadowAnimator = value; } }
        public BallSfx Sfx => data.Sfx;
        public Vector3 Spin { get { return data.Spin; } }
        public Vector3? SpinTargetPosition { get { return data.SpinTargetPosition; } set { data.SpinTargetPosition = value; } }

        /// <summary>
        /// Writing this property or TargetPosition also clears data.StrikeAngle, so no angle stored
        /// for an earlier position remains after the change.
        /// </summary>
        public Vector3? StrikePosition {
            get {
                return data.StrikePosition;
            }
            set {
                data.StrikePosition = value;
                data.StrikeAngle = null;
            }
        }

        public Vector3? TargetPosition {
            get {
                return data.TargetPosition;
            }
            set {
                data.TargetPosition = value;
                data.StrikeAngle = null;
            }
        }

        public bool TempDisableSideSpin { get { return data.TempDisableSpin; } set { data.TempDisableSpin = value; } }
        public Vector3? TopSpin { get { return data.TopSpin; } private set { data.TopSpin = value; } }
        /// <summary>
        /// Reads data.TopSpinner directly, so the value comes from whichever top spinner is
        /// current, including a NullTopSpinner.
        /// </summary>
        public float TopSpinPower { get { return data.TopSpinner.Power;}}
        public Vector3 TotalSpin { get { return data.TotalSpin; } private set { data.TotalSpin = value; } }


        // M E T H O D S 


        // public - 

        public void AjustRenderQueueForRallying()
        {
            GameObject.GetComponent<Renderer>().sharedMaterial.renderQueue = RenderQueue.Ball;
        }

        public void AjustRenderQueueForServing()
        {
            // For serving, the ball is given the HumanBat render queue value.
            // AjustRenderQueueForRallying puts it back to RenderQueue.Ball.
            GameObject.GetComponent<Renderer>().sharedMaterial.renderQueue = RenderQueue.HumanBat;
        }

        public override void Destroy(float delay = 0)
        {
            base.Destroy(delay);
            // The shadow is a separate instance, so it is destroyed with the same delay as the
            // ball.
            shadow.Destroy(delay);
        }

        public override IInstance Disable(float delay=0)
        {
            // If the object is already gone, nothing is done and the shadow and spinners are left
            // untouched.
            if (!StillExists) {
                return this;
            }
            shadow.Disable(delay);
            // Stops both spinners but keeps the objects. The next OnHitByBat starts the side
            // spinner again.
            spinner.Stop();
            topSpinner.Stop();
            return base.Disable(delay);
        }

        public void DisableTrail()
        {
            if (GameObject == null)
            {
                return;
            }
            // Looks for a direct child named "Trail". If it is missing, the call does nothing.
            var trail = GameObject.transform.FindChild("Trail");
            if (trail == null)
            {
                return;
            }
            trail.gameObject.active = false;
        }

        public void DisableTrailVelocityColouring()
        {
            trailVelocityColouring = false;
        }

        public override IInstance Enable(float delay = 0)
        {
            return base.Enable(delay);
        }

        public void EnableTrail()
        {
            var trail = GameObject.transform.FindChild("Trail");
            if (trail == null) { return;}
            trail.gameObject.active = true;
        }

        public override IInstance Hide()
        {
            // Disables the shadow and the base instance directly rather than calling this class's
            // Disable, so the spinners are not stopped and StillExists is not checked.
            shadow.Disable();
            return base.Disable();
        }

        public void OnHitByBat()
        {
            // Clears all spin state so the new stroke starts from zero. TopSpin is nulled so that
            // the top spinner's first velocity gets recorded below.
            data.Spin = Vector3.zero;
            data.TopSpin = null;
            data.BouncePos = null;
            data.TotalSpin = Vector3.zero;
            SpinTargetPosition = null;
            // The spinner reads position and velocity through these lambdas, and feeds each spin
            // increment to AddSpin. When it finishes it calls AddSpinComplete, and it reports its
            // computed target into SpinTargetPosition.
            spinner.Start(()=> Position, ()=> Rigidbody.Velocity, AddSpin, AddSpinComplete, tp=> SpinTargetPosition = tp);
            if (TargetPosition != null) {
                // Top spin is only started when a target exists. Its callback overwrites the
                // rigidbody velocity outright, unlike AddSpin, which adds to it.
                topSpinner.Start(()=>Rigidbody.Velocity, ()=>Position, TargetPosition.Value,
                    v => {
                        Rigidbody.Velocity = v;
                        if (TopSpin == null) {
                            // Only the first velocity the top spinner produces after the hit is
                            // kept in TopSpin, because OnHitByBat nulled it.
                            TopSpin = v;
                        }
                    },
                    ()=> {
                        // When the top spin finishes, the spinner disposes itself and is replaced
                        // by a null object so later Pause, Resume and HitTable calls still work.
                        topSpinner.DisposeIfNotNull();
                        topSpinner = new NullTopSpinner();
                    }); 
            }
            // Subscribers are notified last, after the spin state has been reset and the spinners
            // started.
            data.HitByBat(this);
        }

        public void OnHitEnvironment()
        {
            // Spin is cleared but TotalSpin is kept. Both spinners are stopped and replaced by
            // null objects, so nothing alters the velocity after the ball leaves play.
            data.Spin = Vector3.zero;

            spinner.Stop();
            spinner = new NullBallSpinner();

            topSpinner.Stop();
            topSpinner = new NullTopSpinner();
        }

        public void OnHitTable()
        {
            // Spinners are told about the bounce before BouncePos is updated to the current
            // position.
            spinner.HitTable(this);
            topSpinner.HitTable();         

            data.BouncePos = Position;

            // Restores the value saved by SetOneTimeTableBounciness, so a one-off bounciness lasts
            // until exactly one table bounce has happened.
            if (data.NextTableBounceBounciness != null) {
                Bounciness = data.NextTableBounceBounciness.Value;
                data.NextTableBounceBounciness = null;
            }
        }

        public void Pause()
        {
            paused = true;
            // Dims the ball to alpha 0.35 and pauses the spinners and both net detectors.
            this.SetAlpha(0.35f, visitChildren: false);
            spinner.Pause();
            topSpinner.Pause();
            sittingOnNetDetector.Pause();
            stuckInNetDetector.Pause();
            // Velocity is saved before the body is made kinematic. The collider is disabled so a
            // frozen ball does not collide.
            velocity = Rigidbody.Velocity;
            Rigidbody.IsKinematic = true;
            GameObject.GetComponent<Collider>().enabled = false;
        }

        public void RemoveSpin()
        {
            // Does the same as OnHitEnvironment: Spin is zeroed and both spinners are stopped and
            // swapped for null objects.
            data.Spin = Vector3.zero;
            spinner.Stop();
            spinner = new NullBallSpinner();
            topSpinner.Stop();
            topSpinner = new NullTopSpinner();
        }

        /// <summary>
        /// Example: with Bounciness at 0.65, passing 0.9 sets it to 0.9 and saves 0.65. The next
        /// OnHitTable writes 0.65 back. A second call before that bounce would save 0.9 as the
        /// value to restore. Null does nothing.
        /// </summary>
        public void SetOneTimeTableBounciness(float? bounciness)
        {
            if (bounciness == null) {
                return;
            }
            data.NextTableBounceBounciness = Bounciness;
         
            Bounciness = bounciness.Value;
        }

        public void ResetData()
        {
            // Goes through the Bounciness setter, so the collider material is also reset to 0.65.
            Bounciness = DefaultBounciness;
            data.Reset();
        }

        public void ResetForces()
        {
            // The body is briefly made non-kinematic so the zero velocity is written, and then its
            // previous kinematic state is restored.
            var isKinematic = Rigidbody.IsKinematic;
            if (isKinematic) {
                Rigidbody.IsKinematic = false;
            }
            Rigidbody.Velocity = Vector3.zero;
            Rigidbody.IsKinematic = isKinematic;
        }

        public void Resume()
        {
            paused = false;
            this.SetAlpha(1f, visitChildren:false);
            // Undoes Pause in reverse: the body is made non-kinematic before the saved velocity is
            // written, and then the collider, spinners and detectors come back.
            Rigidbody.IsKinematic = false;
            Rigidbody.Velocity = velocity;
            GameObject.GetComponent<Collider>().enabled = true;
            spinner.Resume();
            topSpinner.Resume();
            sittingOnNetDetector.Resume();
            stuckInNetDetector.Resume();
        }

        public void SetSpinner(IBallSpinner spinner)
        {
            // While TempDisableSideSpin is set, the call is ignored completely: the current
            // spinner keeps running and the passed spinner is neither started nor stopped.
            if (TempDisableSideSpin) {
                return;
            }
            this.spinner.Stop();
            this.spinner = spinner ?? new NullBallSpinner();
        }

        public void SetTopSpinner(ITopSpinner topSpinner)
        {
            // Top spin is not affected by TempDisableSideSpin. The old top spinner is always
            // stopped and then replaced, with a null object when none is given.
            this.topSpinner.Stop();
            this.topSpinner = topSpinner ?? new NullTopSpinner();
        }

        public override IInstance Show()
        {
            shadow.Enable(); // as we're not going to turn this ball off
            return base.Enable();
        }

		// protected -
			
        protected override void OnCollisionEnter(Collision collision)
        {
            // Collisions and trigger contacts are only logged, through Log, which ignores the
            // "NetDivide" object.
            Log(collision.gameObject.name);
        }

        protected override void OnDispose()
        {
            // The bounciness reset and the disposal of the shadow and spinners only happen while
            // the object still exists. The detectors and BallData are disposed either way.
            if (StillExists) {
                Bounciness = DefaultBounciness;
                shadow.DisposeIfNotNull();
                spinner.DisposeIfNotNull();
                topSpinner.DisposeIfNotNull();
            }
            sittingOnNetDetector.DisposeIfNotNull();
            stuckInNetDetector.DisposeIfNotNull();

            if (data != null) {
                data.Dispose();
            }

            base.OnDispose();
        }

        protected override void OnTriggerEnter(Collider collider)
        {
            Log(collider.gameObject.name);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // base.OnUpdate runs every frame, but the shadow, trail and facing updates are skipped
            // while the ball is disabled.
            if (!Enabled) { return; }
            
            ShadowAnimator.Animate(Position, shadow);
            SetTrailColourDependentOnBallVelocity();

            // Turns the ball to face the camera and then subtracts 90 degrees from its yaw.
            this.GameObject.transform.LookAt(camera.GameObject.transform);
            this.SetRotationY(this.Rotation.eulerAngles.y - 90);
        }


		// private - 

        private void AddSpin(Vector3 spin)
        {
            // Example: with LaunchVelocity (2, y, 8) the tilt factor is 0.25. A spin of (0.1, 0,
            // 0.4) then gives Sx = 0.1 + 0.4 × 0.25 = 0.2, so the velocity gains (0.2, 0, 0.4).
            // Without a launch velocity, Vector3.one gives a factor of 1.
            data.Spin += spin;
            data.TotalSpin += spin;
    
            var Sx = spin.x;
            if (spin.z != 0) {
                var velocity = LaunchVelocity ?? Vector3.one;
                var tiltFactor = velocity.x / velocity.z;
                Sx += spin.z * tiltFactor;
            }
            Rigidbody.Velocity = Rigidbody.Velocity.SetXYZ ( (x, y, z) => new Vector3(x+Sx, y+spin.y, z+spin.z));
        }

        void AddSpinComplete()
        {
            // Called by the side spinner when it finishes. It clears Spin but keeps TotalSpin, and
            // swaps in a null spinner without calling Stop.
            data.Spin = Vector3.zero;
            spinner = new NullBallSpinner();
        }

        void AddBounceResetBehaviourToPreventUnityEditorFromCrashingWhenTryingToWriteOverclockedBounceValueToDisk ()
        {
            // Adds the BounceResetBehaviour only when the object has none yet, and configures it
            // with DefaultBounciness.
            if (GameObject != null && GameObject.GetComponent<BounceResetBehaviour> () == null) {
                GameObject.AddComponent<BounceResetBehaviour> ().Configure (DefaultBounciness);
            }
        }

        private void CreateTableShadow(Vector3? position, IInstance ball)
        {
            // The shadow starts at the ball's position, or at M.Origin, with Y forced to a fixed
            // table height. ShadowAnimator moves it each frame from then on.
            shadow = Assets.Prefabs.Match.BallShadow.Instantiate(
                position: (position ?? M.Origin).SetY(2.50297f), 
                layer: null, 
                name: ball.Name + "_Shadow");
        }

		private void Log(string otherName)
		{
            // Contacts with "NetDivide" are never logged. Every other contact logs the ball
            // position and the other object's name.
            if (otherName == "NetDivide") { return; }
            
            M.Log4(this).Debug("{0}  {1}", Position.PrettyPrint(), otherName);
        }

        void SetTexture(Colour colour)
        {
            Texture texture;
            // White is used for Colour.White and for any value not listed below.
            switch (colour)
            {
                case Colour.Blue: 
                    texture = Assets.Textures.Balls.BallBlue;
                    break;
                case Colour.Orange: 
                    texture = Assets.Textures.Balls.BallOrange;
                    break;
                case Colour.Red: 
                    texture = Assets.Textures.Balls.BallRed;
                    break;
                case Colour.Yellow: 
                    texture = Assets.Textures.Balls.BallYellow;
                    break;
                default:
                    texture = Assets.Textures.Balls.BallWhite;
                    break;
            }
            GameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", texture);
        }

        void SetTrailColourDependentOnBallVelocity()
        {
            if (!trailVelocityColouring) {
                return;
            }

            if (trailRenderer == null) {
                 return;
            }
            var vector3 = Rigidbody.Velocity;
            var velocity = vector3.magnitude;
            // The tint is recalculated only while the speed is above 10 and has changed from the
            // last frame's value.
            if (!magnitude.RoughlyEquals(velocity) && velocity > 10f)
            {
                // Example: at speed 13.6, 1 − 13.6/17 = 0.2, which lies inside Collar's 0.1–1
                // bounds. A normal ball then gets (0.7, 0.2, 0.2), and a boosted one gets (0.2,
                // 0.7, 0.2), both at alpha 0.23.
                var newColour = (1f - velocity / 17f).Collar(0.1f, 1f);
                trailRenderer.material.SetColor("_TintColor", BoostApplied ? new Color(newColour, 0.7f, newColour, 0.23f) : new Color(0.7f, newColour, newColour, 0.23f));
            }
            else if (velocity <= 10f && magnitude > 10f)
            {
                // When the speed first drops to 10 or less, the tint is reset to white once. After
                // that, neither branch runs until the speed goes above 10 again.
                trailRenderer.material.SetColor("_TintColor", new Color(1, 1, 1, 0.23f));
            }
            // Stored every frame, whichever branch ran.
            magnitude = velocity;
        }


		// N E S T E D   T Y P E S

		public enum Colour
		{
			/// <summary>
			/// White is first, so default(Colour) is White, and SetTexture also falls back to
			/// white.
			/// </summary>
			White,
			Orange,
			Yellow,
			Red,
			Blue
		}
    }
}
