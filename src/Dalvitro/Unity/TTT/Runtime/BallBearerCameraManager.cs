/*
 * Drives a camera-follow GameObject under a MiniWorldGroup. It owns one tracker component at a
 * time and moves itself with named tweens to shake and sway. SetTracker swaps the tracker and
 * hands it the Ball last given through Dance, so Dance may be set before or after a tracker
 * exists. Both legs of a sway share the tween name in C_ANIM, which lets StopShake, ShakeAtAngle
 * and a new sway cancel a running ping-pong loop before moving. ShakeOnWorldAxisByRange chains a
 * delay, a shake and then a sway.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BallBearerCameraManager : GameObjectHolder
    {
        /// <summary>
        /// Tween name shared by both legs of a sway, so they can be stopped together by name.
        /// </summary>
        private static readonly string C_ANIM = "Swaying";
        
        /// <summary>
        /// Ball most recently set through Dance; kept so that each tracker created later by
        /// SetTracker receives it.
        /// </summary>
        private Ball m_dance;
        private CameraBallTracker m_currentTracker;

        public BallBearerCameraManager(MiniWorldGroup p_parent) : base()
        {
            gameObject_ = new GameObject();
            name_ = "CameraFollowGrp";
            parent = p_parent;
        }

        /// <summary>
        /// Returns the two ends of a sway range around p_object. With no intensity, both ends equal
        /// p_object, so that axis does not move. Otherwise the intensity is scaled by the factor
        /// from RandomUtil.Between(1, 0.67), and half of it is added and subtracted, with the sign
        /// flipped for a negative position; zero counts as positive. Example: p_object 2, intensity
        /// 4 and factor 0.75 give 3, half 1.5, so 3.5 and 0.5; for p_object -2 the results are -3.5
        /// and -0.5.
        /// </summary>
        static void ModifyShakeRangeForObject(float p_object, float? p_intensity, out float p_posValue, out float p_negValue)
        {
            if (p_intensity == null)
            {
                p_posValue = p_negValue = p_object;
                return;
            }
            
            float intensity = p_intensity.Value * RandomUtil.Between<float>(1f, 0.67f);
            float half = intensity * (p_object < 0f
                    ? -1
                    : 1) / 2f;
            p_posValue = p_object + half;
            p_negValue = p_object - half;
        }
        
        public Ball Dance
        {
            set
            {
                m_dance = value;
                
                if (m_currentTracker == null) 
                    return;
                
                m_currentTracker.Dance = value;
            }
        }

        public void Shake(float p_duration = 0f, float p_easeTime = 0.3f, Action p_onComplete = null)
        {
            // Callback is a no-op, so the tween always gets a non-null completion action.
            Action action = p_onComplete ?? Callback;
            
            Tween.Move(
                    this, 
                    p_duration,
                    iTween.EaseType.easeInOutQuad,
                    false,
                    null,
                    Vector3.zero,
                    p_easeTime, 
                    null,
                    null,
                    null,
                    null,
                    iTween.LoopType.none,
                    action,
                    null);
        }

        public void ShakeOnWorldAxisByRange(float? x = null, float? z = null, float p_duration = 0f)
        {
            if (x == null && z == null)
            {
                return;
            }

            // ShakeThen receives the sequence's continuation as its completion action, so the sway
            // starts only once the shake tween finishes.
            Sequence.After(p_duration)
                    .Then(ShakeThen)
                    .Then(() => SwayOnWorldAxis(x, z))
                    .End(null);
        }

        public void SwayOnWorldAxis(float? x = null, float? z = null)
        {
            if (x == null && z == null)
            {
                return;
            }

            // Stops any running sway first; otherwise its ping-pong loop would keep moving the
            // object against the new one.
            StopShake();

            float xAbove, xBelow, zFront, zBack;
            // Ranges are taken from the current local position, so each sway centres on wherever
            // the object sits when called.
            ModifyShakeRangeForObject(LocalX, x, out xAbove, out xBelow);
            ModifyShakeRangeForObject(LocalZ, z, out zFront, out zBack);
            
            // The first leg moves to the upper ends in 2 seconds. On completion, the second leg
            // ping-pongs to the lower ends over 4 seconds and loops until stopped by name. LocalY
            // stays fixed throughout.
            Tween.Move(
                    this,
                    null,
                    iTween.EaseType.easeInOutQuad,
                    false,
                    null,
                    new Vector3(xAbove, LocalY, zFront),
                    2f,
                    null,
                    null,
                    null,
                    C_ANIM,
                    iTween.LoopType.none,
                    () => {
                        Tween.Move(
                                this,
                                null,
                                iTween.EaseType.easeInOutQuad,
                                false,
                                null,
                                new Vector3(xBelow, LocalY, zBack),
                                4f,
                                null,
                                null,
                                null,
                                C_ANIM,
                                iTween.LoopType.pingPong,
                                null,
                                null);
                    },
                    null);
        }

        public void StopShake()
        {
            Tween.StopByName(this, C_ANIM);
        }

        public void ShakeAtAngle(float p_angle = 0f, float p_duration = 0.3f, Action p_onComplete = null)
        {
            // A near-zero angle cancels the sway and tweens back to zero, with p_duration used as
            // the ease time. Any other angle first turns the follow config to that angle, then
            // recurses with zero, which takes this branch.
            if (MathUtil.Approximately(p_angle, 0f, 5))
            {
                Tween.StopByName(this, C_ANIM);
                Shake(0f, p_duration, p_onComplete);

                return;
            }
            
            FollowConfig.ToAngle(p_angle)
                    .Then(() => ShakeAtAngle(0f, p_duration, p_onComplete));
        }

        public void SetTracker(AugmentationType p_augmentation)
        {
            // The default value is mapped to NULL, so both lead to the plain CameraBallTracker.
            if (p_augmentation == default(AugmentationType))
            {
                p_augmentation = AugmentationType.NULL;
            }
            
            // Only one tracker is kept on the GameObject; the old one is reset and destroyed
            // before a new component is added.
            DestroyCurrentTracker();
            
            if (p_augmentation == AugmentationType.NULL)
            {
                m_currentTracker = gameObject_.AddComponent<CameraBallTracker>();
            }
            else if (p_augmentation == AugmentationType.SQUARE)
            {
                m_currentTracker = gameObject_.AddComponent<CameraBallTrackerSquares>();
            }
            else if (p_augmentation == AugmentationType.X_RAY)
            {
                m_currentTracker = gameObject_.AddComponent<SquaresCameraBallTracker>();
            }
            else
            {
                m_currentTracker = gameObject_.AddComponent<CameraFollowLogic>();
            }
            
            // The stored Ball is passed after Reset, so a Dance set earlier carries over to the
            // new tracker.
            m_currentTracker.Reset();
            m_currentTracker.Dance = m_dance;
        }

        void DestroyCurrentTracker()
        {
            if (m_currentTracker == null) 
                return;
            
            // The field still holds the destroyed reference afterwards; SetTracker assigns the new
            // tracker right after this call.
            m_currentTracker.Reset();
            UnityEngine.Object.Destroy(m_currentTracker);
        }

        static void Callback()
        {
        }

        /// <summary>
        /// Gives Shake the form that takes a completion action, as passed to Sequence.Then in
        /// ShakeOnWorldAxisByRange, with zero delay and a 0.3 ease.
        /// </summary>
        void ShakeThen(Action p_onComplete)
        {
            Shake(0f, 0.3f, p_onComplete);
        }
    }
}
