/*
 * Runs an optional back-and-forth rotation and an optional back-and-forth move on a house
 * instance, each as a named tween with quad easing. Animate starts whichever parts were configured
 * and keeps the returned instance. Pause and Resume act on that stored instance. Dispose stops
 * both names, whichever were actually started.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse {
    public class Animation : ILittleHouseAnimation {
        const string animationNameA = "HouseAnimationA";
        const string animationNameB = "HouseAnimationB";
        readonly float? r;
        readonly float  time;
        readonly Space  tSpace;
        readonly float? x;
        readonly float? z;
        IInstance instance;

        /// <summary>
        /// Leaving r null turns rotation off, and leaving both x and z null turns movement off.
        /// tSpace affects the movement only, because the rotation always uses Space.Self.
        /// </summary>
        public Animation(float time, float? x = null, float? z = null, float? r = null, Space tSpace = Space.Self) {
            this.time   = time;
            this.x      = x;
            this.z      = z;
            this.r      = r;
            this.tSpace = tSpace;
        }

        /// <summary>
        /// When both rotation and movement are configured, the field ends up holding the instance
        /// returned by MoveBy, because that assignment comes last.
        /// </summary>
        public void Animate(IInstance instance) {
            if (r != null) {
                this.instance = instance.RotateAdd(
                    null, time, animationNameA, iTween.EaseType.easeInOutQuad, iTween.LoopType.pingPong,
                    Space.Self, null, r
                );
            }
            if (x != null || z != null) {
                this.instance = instance.MoveBy(
                    null, iTween.EaseType.easeInOutQuad, iTween.LoopType.pingPong,
                    animationNameB, tSpace, time, x, null, z
                );
            }
        }

        /// <summary>
        /// Nothing is stopped if Animate stored no instance or the instance is gone.
        /// </summary>
        public void Dispose() {
            if (instance == null || !instance.StillExists) {
                return;
            }
            instance.StopByName(animationNameA);
            instance.StopByName(animationNameB);
        }

        public void Pause() { instance.PauseAnimation(); }
        public void Resume() { instance.ResumeAnimation(); }
    }
}
