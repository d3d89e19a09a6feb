/*
 * An abstract bat that starts disabled and raises Moved after each MoveTo. The event backing
 * delegates start as empty lambdas, so they can be invoked without a null check. collidedWithBall
 * is protected so that subclasses can raise it.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public abstract class PlayerBat : Bat, IBat, IInstance, IHaveGameObject
    {
        protected System.Action<IBall> collidedWithBall = a => {  };
        protected readonly int endMultiplier;
        private System.Action<Vector3> moved = a => {  };

        protected PlayerBat(int index, int skinId, Vector3 position, string name, int endMultiplier, string nameSuffix = null, Layer layer = null)
            : base(index, skinId, position, name, nameSuffix, layer)
        {
            this.endMultiplier = endMultiplier;

            Disable();
        }

        public event System.Action<IBall> CollidedWithBall {
            add { collidedWithBall += value; }
            remove { collidedWithBall -= value; }
        }

        public event System.Action<Vector3> Moved {
            add { moved += value; }
            remove { moved -= value; }
        }

        public BatGrip Grip { get; set; }

        public float Opacity
        {
            set { inner.SetAlpha(value, true); }
        }

        /// <summary>
        /// range is the bat-to-ball Z gap times endMultiplier. With endMultiplier 1, a bat at Z -10
        /// and a ball at z -9.5 give -0.5, which lies between -1 and 0.05. An endMultiplier of -1
        /// mirrors the test for the other end.
        /// </summary>
        public virtual bool IsInRange(float z)
        {
            const int min = -1;
            var max = 0.05f;
            var range = (Z - z) * endMultiplier;

            return range.Between(min, max);
        }

        protected override Vector3 GetPositionForInner()
        {
            // The inner object sits 0.22 below the bat's own position.
            return new Vector3(0, -0.22f, 0);
        }

        public void MoveTo(float x, float z)
        {
            X = x;
            Z = z;

            moved(Position);
        }
    }
}
