/*
 * Wraps an accuracy-zone target on the table: a model whose nine tiles form a three-by-three grid
 * drawn with a retained material, plus a trigger box collider whose detector passes any ball that
 * enters to the constructor's callback. Show sizes, places and reveals the zone. FlashAndHide
 * switches off the collider, tweens the tint and then hides the tiles. SetSize stretches the grid
 * by moving the edge and corner tiles and scaling the middle ones.
 */
using System;
using UnityEngine;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class Zone : IDisposable
    {
        readonly IInstance[][] cells;
        readonly BoxCollider collider;
        readonly Vector3[][] initialPositions;
        readonly IInstance instance;
        readonly IMaterialis material;

        public Zone(Action<IBall> onBallHitZone)
        {
            material = new Materialis(Assets.Shaders.Custom.AccuracyZones,
                                      Assets.Textures.CareerMode.AccuracyZone,
                                      null).Retain();
            material.Material.renderQueue = RenderQueue.FarSideTableFurniture;

            instance = Assets.Models.Career.AccuracyZone.Instantiate(new Vector3(0f, 2.508f, 3f), null, null, null, "AccuracyZone");
            instance.Rotation = new Vector3(180f, 0f, 180f).ToQuaternion();
            instance.GameObject.GetComponentsInChildren<Renderer>().ForEach(r => r.material = material.Material);

            collider = instance.AddComponent<BoxCollider>();
            collider.gameObject.layer = Layers.Colliders;
            // As a trigger, the collider lets the ball pass through, and the entry is reported by
            // the detector's OnTriggerEnter.
            collider.isTrigger = true;
            instance.AddComponent<ZoneTriggerDetector>().Configure(onBallHitZone);

            #region For resizing

            // Rows are north, centre and south, and columns are west, centre and east, by child
            // name. All other methods index cells as [row][column].
            cells = new[]
            {
                new[] {instance.FindChild("zoneTile_NW"), instance.FindChild("zoneTile_N"), instance.FindChild("zoneTile_NE")},
                new[] {instance.FindChild("zoneTile_W"), instance.FindChild("zoneTile_C"), instance.FindChild("zoneTile_E")},
                new[] {instance.FindChild("zoneTile_SW"), instance.FindChild("zoneTile_S"), instance.FindChild("zoneTile_SE")}
            };

            // The positions are captured once, so SetSize always offsets from the original layout
            // and repeated calls do not accumulate.
            initialPositions = new[]
            {
                new[] {cells[0][0].LocalPosition, cells[0][1].LocalPosition, cells[0][2].LocalPosition},
                new[] {cells[1][0].LocalPosition, cells[1][1].LocalPosition, cells[1][2].LocalPosition},
                new[] {cells[2][0].LocalPosition, cells[2][1].LocalPosition, cells[2][2].LocalPosition}
            };

            #endregion

            // Hides the tiles with IsVisible false; this Disable does not touch the collider.
            Disable();
        }

        public bool IsVisible { get; private set; }

        public ZoneTarget Target
        {
            // Built from the collider's current bounds on every read, so it follows the latest
            // position and collider size.
            get { return new ZoneTarget(collider.bounds); }
        }

        public void Dispose()
        {
            material.ReleaseIfNotNull();
            instance.DisposeIfNotNull();
        }

        public void FlashAndHide(Action onComplete)
        {
            // When the zone is already hidden, the callback runs at once, so callers can always
            // chain on it.
            if (!IsVisible)
            {
                onComplete();
                return;
            }

            IsVisible = false;
            // The collider goes off first so no further hits are reported while the flash plays.
            collider.enabled = false;

            instance.StopAllTweens();
            // The IsVisible checks skip the tint and the final hide if Show is called mid-tween,
            // so a re-shown zone stays visible; onComplete still runs.
            instance.ValueTo(1f, 0.2f, (i, alpha) => { if (!IsVisible) material.Material.color = new Color(alpha, 1f, alpha); }, () =>
            {
                if (!IsVisible) Disable();
                onComplete();
            }, null, 0.13f);
        }

        public void SetColliderSize(Vector2 size)
        {
            // The collider height is a fixed 0.1. Its footprint is set apart from the tile size,
            // so the hit area can differ from what is drawn.
            collider.size = new Vector3(size.x, 0.1f, size.y);
        }

        public void SetPosition(Vector2 v)
        {
            instance.Position = new Vector3(v.x, 2.508f, v.y);
        }

        public void SetSize(Vector2 s)
        {
            // Both helpers take the size minus one, so a size of 1 leaves the original layout and
            // scale.
            PositionCells(s.x - 1, s.y - 1);
            ScaleCells(s.x - 1, s.y - 1);
        }

        public void Show(Vector2 size, Vector2 position, Vector2 colliderSize)
        {
            if (IsVisible) return;

            IsVisible = true;

            material.Material.color = new Color(1f, 1f, 1f);

            SetSize(size);
            SetPosition(position);
            SetColliderSize(colliderSize);
            Enable();
        }

        void Disable()
        {
            cells[0][0].Disable();
            cells[0][1].Disable();
            cells[0][2].Disable();
            cells[1][0].Disable();
            cells[1][1].Disable();
            cells[1][2].Disable();
            cells[2][0].Disable();
            cells[2][1].Disable();
            cells[2][2].Disable();
        }

        void Enable()
        {
            collider.enabled = true;

            cells[0][0].Enable();
            cells[0][1].Enable();
            cells[0][2].Enable();
            cells[1][0].Enable();
            cells[1][1].Enable();
            cells[1][2].Enable();
            cells[2][0].Enable();
            cells[2][1].Enable();
            cells[2][2].Enable();
        }

        void PositionCells(float x, float z)
        {
            const float jumpX = 0.6f;
            const float jumpZ = 0.6f;

            // Column 0 moves +X and column 2 moves -X; row 0 moves -Z and row 2 moves +Z, by 0.6
            // per unit. E.g. size (2, 1.5) gives x 1 and z 0.5, shifting the side columns 0.6 and
            // the top and bottom rows 0.3. The centre tile never moves.
            cells[0][0].SetLocalPositionX(initialPositions[0][0].x + jumpX * x);
            cells[0][0].SetLocalPositionZ(initialPositions[0][0].z - jumpZ * z);

            cells[0][1].SetLocalPositionZ(initialPositions[0][1].z - jumpZ * z);

            cells[0][2].SetLocalPositionX(initialPositions[0][2].x - jumpX * x);
            cells[0][2].SetLocalPositionZ(initialPositions[0][2].z - jumpZ * z);

            cells[1][0].SetLocalPositionX(initialPositions[1][0].x + jumpX * x);

            cells[1][2].SetLocalPositionX(initialPositions[1][2].x - jumpX * x);

            cells[2][0].SetLocalPositionX(initialPositions[2][0].x + jumpX * x);
            cells[2][0].SetLocalPositionZ(initialPositions[2][0].z + jumpZ * z);

            cells[2][1].SetLocalPositionZ(initialPositions[2][1].z + jumpZ * z);

            cells[2][2].SetLocalPositionX(initialPositions[2][2].x - jumpX * x);
            cells[2][2].SetLocalPositionZ(initialPositions[2][2].z + jumpZ * z);
        }

        void ScaleCells(float x, float z)
        {
            // Middle tiles stretch by 3 per unit plus 1, e.g. x 1 gives 4. Corner tiles are never
            // scaled.
            var scaleX = x * 3f + 1;
            var scaleZ = z * 3f + 1;

            cells[0][1].SetLocalScale(scaleX, 1, 1);

            cells[1][0].SetLocalScale(1, 1, scaleZ);
            cells[1][1].SetLocalScale(scaleX, 1, scaleZ);
            cells[1][2].SetLocalScale(1, 1, scaleZ);

            cells[2][1].SetLocalScale(scaleX, 1, 1);
        }
    }
}
