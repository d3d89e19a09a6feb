/*
 * A player-controlled bat that loads its stats by bat index and adds a child trigger collider
 * whose detector passes ball hits to collidedWithBall. It exposes control, speed and spin both raw
 * and scaled by the boost provider's current shot boost. DecrementBoostForShot spends boost and
 * plays a sound when it runs out. Changing the bat reloads its stats, and disposing removes the
 * collider.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class HumanBat : PlayerBat, IBatAttributeProvider
    {
        readonly IBoostProvider boostProvider;
        readonly IInstance colliderInstance;
        readonly BatCollisionDetector detector;

        BatData batData;

        public HumanBat(int batIndex,
            int skinId,
            IBoostProvider boostProvider,
            bool enable = true,
            string nameSuffix = null)
            : base(batIndex, skinId, M.Origin, "HumanBat", 1, nameSuffix, Layers.HumanBat)
        {
            this.boostProvider = boostProvider;

            Enabled = enable;
            // batData has to be loaded here because every stat property reads it.
            LoadBatData(batIndex);

            // Add Trigger
            colliderInstance = Assets.Prefabs.BatCollider
                .Instantiate(layer: Layers.Colliders, name: GameObject.name + "_Collider", parent: this);
            colliderInstance.LocalPosition = new Vector3(0, 0, 0.026f);
            colliderInstance.Rotation = new Vector3(90, 0, 0).ToQuaternion();
            colliderInstance.LocalScale = new Vector3(0.74f, 0.02f, 0.81f);

            detector = colliderInstance.AddComponent<BatCollisionDetector>();
            detector.BallHitBat += b => collidedWithBall(b);

            RenderQueue = TTT.RenderQueue.HumanBat;
            Enable();
        }

        public IInstance ColliderInstance
        {
            get { return colliderInstance; }
        }

        public float Control
        {
            get { return batData.Control; }
        }

        public float ControlWithBoostApplied
        {
            // Control scales by ten times the boost: control 2 with boost 0.3 gives 2 * (1 + 3) =
            // 8.
            get { return batData.Control*(1f + boostProvider.GetBoostForShot()*10f); }
        }

        public float Speed
        {
            get { return batData.Speed; }
        }

        public float SpeedWithBoostApplied
        {
            get
            {
                var baseBatSpeed = batData.Speed;
                var batBoostMultiplier = batData.BoostMultiplier;
                var boostLevel = boostProvider.GetBoostForShot();
                // Speed is multiplied directly by the floored boost, held at no less than 1 so the
                // result is never below the base speed. For example, speed 5, boost 0.5 and
                // multiplier 3 give floor(1.5) = 1, so the result is 5.
                var boostForShot = boostLevel*batBoostMultiplier;
                boostForShot = boostForShot.Floor(); // rounding off to make sure that it's the same in sim as real game
                var speedApplied = baseBatSpeed*Mathf.Max(1f, boostForShot);
                return speedApplied;
            }
        }

        public float Spin
        {
            get { return batData.Spin; }
        }

        public float SpinWithBoostApplied
        {
            // Spin scales by the boost directly: spin 4 with boost 0.5 gives 4 * 1.5 = 6.
            get { return batData.Spin*(1f + boostProvider.GetBoostForShot()); }
        }

        public override void ChangeTo(int index)
        {
            base.ChangeTo(index);
            // Reloads the stats so the properties follow the new bat index.
            LoadBatData(index);
        }

        public float DecrementBoostForShot(float dispMag)
        {
            // Level is read before the decrement, so the depleted sound plays only on the shot
            // that takes boost from above zero to roughly zero, not on later shots already at
            // zero.
            var boostLevelBeforeDecrement = boostProvider.Level;
            var remainingBoostLevel = boostProvider.DecrementForShot(dispMag);
            if (boostLevelBeforeDecrement > 0 && boostProvider.Level.RoughlyEquals(0))
            {
                Audio.Sfx.Effects.Depleted().Play();
            }
            // Returns the provider's own result, not the level read after the call.
            return remainingBoostLevel;
        }

        protected override void OnDispose()
        {
            colliderInstance.DisposeIfNotNull();

            base.OnDispose();
        }

        void LoadBatData(int index)
        {
            batData = BatData.ForBat(index);
        }
    }
}
