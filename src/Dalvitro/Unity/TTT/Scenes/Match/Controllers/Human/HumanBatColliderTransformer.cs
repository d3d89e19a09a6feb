/*
 * Keeps the bat's hit collider in step with the bat. Move widens the collider in x and z as the
 * bat travels farther horizontally since its previous position, then copies the inner bat's
 * rotation with an extra 90 degrees on x. Every resize starts from the scale captured at
 * construction, so scaling never compounds.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanBatColliderTransformer
    {
        private readonly HumanBat bat;
        private readonly IInstance collider;
        private readonly Vector3 initialScale;

        public HumanBatColliderTransformer(HumanBat bat)
        {
            this.bat = bat;
            this.collider = bat.ColliderInstance;
            this.initialScale = collider.LocalScale;
        }

        public void Move(Vector3 batsOldPosition)
        {
            this.ScaleTheColliderBasedOnBatVelocity(batsOldPosition);
            this.AdjustRotationOfTheColliderBasedOnTheInnerBatsRotation();
        }

        private void AdjustRotationOfTheColliderBasedOnTheInnerBatsRotation()
        {
            collider.LocalRotation = bat.Inner
                .LocalRotation
                .eulerAngles
                .SetX(x => x + 90)
                .ToQuaternion();
        }

        private void ScaleTheColliderBasedOnBatVelocity(Vector3 batsOldPosition)
        {
            var toFrom = (bat.Position - batsOldPosition).SetY(0);
            // A horizontal move of 2 units gives a scalar of 1 + 2/1.8 ≈ 2.11 before Cap with 2.5.
            // No movement keeps the initial scale.
            var V = toFrom.magnitude.Floor();
            var scalar = (1 + V/1.8f).Cap(2.5f);
            collider.LocalScale = new Vector3(initialScale.x * scalar, initialScale.y,
                initialScale.z * scalar);
        }
    }
}
