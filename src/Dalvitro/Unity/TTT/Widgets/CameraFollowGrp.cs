/*
 * Moves a camera rig group around its world position and hosts whichever ball-following behaviour
 * is active. Swaying uses iTween: one eased move to one end of the sway, then an endless ping-pong
 * between the two ends. Both moves share one name so that StopSwaying can cancel either of them.
 * ResetSway returns the group to the world origin, and the reset helpers chain it with swaying
 * through delayed callbacks. The ball is stored here and handed to each behaviour that
 * SwitchStyleTo creates, so it can be set before or after a style switch.
 */
using Dalvitro.Unity.TTT.Audio;
using UnityEngine;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares;


namespace Dalvitro.Unity.TTT.Widgets
    {
    public class CameraFollowGrp : Dalvitro.Unity.Widgets.Instance
        {
        /// <summary>
        /// The tween name shared by both sway phases; ResetSway's move does not use it, so
        /// StopSwaying leaves a running reset alone.
        /// </summary>
        const string swayingName = "Swaying";

        IBall ball;

        ICameraStyle behaviour;
        
        public CameraFollowGrp(Dalvitro.Unity.Widgets.IInstance parent)
            {
            this.GameObject = new GameObject();
            this.Name = "CameraFollowGrp";
            this.Parent = parent;
            }

        /// <summary>
        /// Write-only: the value is stored for behaviours created later and also passed straight to
        /// the current one if there is one.
        /// </summary>
        public IBall Ball
            {
            set
                {
                ball = value;
                if (behaviour != null) behaviour.Ball = value;
                }
            }

        public void ResetSway (float delay = 0, float time = 0.3f , System.Action onComplete = null)
            {
            // A no-op callback is substituted so that MoveTo always receives one.
            if (onComplete == null) onComplete = () => { };

            this.MoveTo (delay:delay, easeType:global::iTween.EaseType.easeInOutQuad, isLocal:false, time:time, position:Vector3.zero, onComplete:onComplete);
            }

        public void ResetThenStartSwaying (float? x = null, float? z = null, float delay = 0)
            {
            if (x == null && z == null) return;
            // oc is the chain's continuation, passed as ResetSway's onComplete, so swaying starts
            // only once the reset move has finished.
            Start.Wait (delay)
                .Then (oc => {ResetSway(onComplete:oc);})
                .Then (() => {StartSwaying (x, z);})
                .Run ();
            }

        /// <summary>
        /// Moves either side of default position along x axis based on passed x, and z axis based on passed z
        /// </summary>
        /// <param name="x">0 - 1 factor</param>
        /// <param name="z">0 - 1 factor</param>
        public void StartSwaying (float? x = null, float? z = null)
            {
            if (x == null && z == null) return;
            float x1;
            float z1;
            this.StopSwaying ();
            float x0;
            float z0;
            // A null factor gives both ends equal to the current value, so that axis stays still.
            CalculateSwayTranslations (X, x, out x0, out x1);
            CalculateSwayTranslations (Z, z, out z0, out z1);
            // Y stays where it is. The 2-second move reaches the first end, then the 4-second
            // ping-pong runs between that point and the second end until stopped.
            this.MoveTo 
                (
                time: 2f,
                delay: null,
                easeType: global::iTween.EaseType.easeInOutQuad,
                isLocal: false,
                position: new Vector3 (x0, Y, z0),
                onComplete: () => this.MoveTo 
                    (
                    time: 4f, 
                    delay: null, 
                    easeType: global::iTween.EaseType.easeInOutQuad, 
                    isLocal: false, 
                    position: new Vector3 (x1, Y, z1), 
                    loop: global::iTween.LoopType.pingPong, 
                    name: swayingName
                    ), 
                loop: global::iTween.LoopType.none, 
                name: swayingName
                );
            }

        public void StopSwaying ()
            {
            this.StopByName (swayingName);
            }

        public void StopSwayingAndReset (float delay = 0, float time = 0.3f, System.Action onComplete = null)
            {
            // With a non-zero delay the method waits and then calls itself with delay 0, so both
            // the stop and the reset happen after the wait.
            if (delay.RoughlyEquals (0))
                {
                this.StopByName (swayingName);
                ResetSway (0, time, onComplete);
                }
            else Wait.For(delay).Then(()=>StopSwayingAndReset(0, time, onComplete));
            }

        public void SwitchStyleTo (CameraStyle style)
            {
            // Default maps to Track; any style not matched below gets a CameraBallRotater.
            if (style == CameraStyle.Default) style = CameraStyle.Track;
            
            RemoveExistingBehaviour();

            if (style == CameraStyle.Track)
                this.behaviour = this.GameObject.AddComponent<CameraBallTracker>();
            else if (style == CameraStyle.HalfTable)
                this.behaviour = this.GameObject.AddComponent<HalfTableCameraBallTracker>();
            else if (style == CameraStyle.Squares)
                this.behaviour = this.GameObject.AddComponent<SquaresCameraBallTracker>();
            else
                this.behaviour = this.GameObject.AddComponent<CameraBallRotater>();

            // The new behaviour is reset before it receives the stored ball, which is still null
            // if Ball was never set.
            behaviour.Reset ();

            this.behaviour.Ball = this.ball;
            }

        void RemoveExistingBehaviour ()
            {
            if (behaviour == null) return;
            this.behaviour.Reset();
            // Reset runs before the destroy; Unity removes the component at the end of the frame,
            // and the caller overwrites the field right after.
            GameObject.Destroy (behaviour as MonoBehaviour);
            }

        static void CalculateSwayTranslations (float F , float? f , out float f0 , out float f1)
            {
            if (!f.HasValue)
                {
                f0 = f1 = F;
                return;
                }

            // Half of the scaled factor is added on one side and taken off on the other, and the
            // sign of F flips the direction so f0 lies further from zero than F for a positive
            // factor. For example, F = -2, f = 0.5 and a SwitchAR result of 1 give deltaF = -0.25,
            // f0 = -2.25 and f1 = -1.75. An F of zero counts as positive.
            var deltaF = (f.Value * Dalvitro.Unity.Widgets.Resolution.SwitchAR (1f, 0.67f) * (F < 0 ? -1 : 1)) / 2f;
            f0 = F + deltaF;
            f1 = F - deltaF;
            }

        }
    }
