/*
 * Holds the shot-input, shot-sound, shot-target and tracking components of a Unity touch game.
 * TapArea keeps a running total of every amount passed through its shot-update callback.
 * ShotAreaFactory derives position flags for a new GAD. TacticalAreaEventController opens an area
 * selection, forwards the chosen index and disposes the area after closing. TacticalArea moves its
 * object's depth and height toward a tracked target. ShotAreaController and its subclass compute
 * where a shot lands. MotionDelta turns two screen points into a ground-plane delta, and
 * BounceMaterialRemover writes a stored bounciness back when destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TapArea : DJC
    {
        /// <summary>
        /// Set by GB to a wrapper that adds each amount to FB before forwarding it. IB and JB call
        /// it, so calling either before GB throws a NullReferenceException.
        /// </summary>
        private Action<int> m_ShotUpdate;

        private int m_Counter;

        private Action<int> m_Squeeze;

        private Action<int> m_Shoot;

        private int m_Total;

        public int FB
        {
            get
            {
                return this.m_Total;
            }

            private set
            {
                this.m_Total = value;
            }
        }

        /// <summary>
        /// Callers must run this before IB or JB. Only the shot-update callback is wrapped, so
        /// squeeze and shoot calls do not change FB.
        /// </summary>
        public DJC GB(Action<int> shotupdate, Action<int> squeeze, Action<int> shoot)
        {
            m_ShotUpdate = delegate(int amount)
            {
                this.FB += amount;
                shotupdate(amount);
            };
            m_Squeeze = squeeze;
            m_Shoot = shoot;
            return this;
        }

        public void HB()
        {
            this.m_Counter = 0;
        }

        /// <summary>
        /// The counter itself, not a step of one, is passed on each time. After HB, three calls
        /// pass -1, -2 and -3, lowering FB by 6, and hand GK.AB of each value to squeeze.
        /// </summary>
        public void IB()
        {
            this.m_Counter--;
            m_ShotUpdate(this.m_Counter);
            this.m_Squeeze(GK.AB(this.m_Counter));
        }

        /// <summary>
        /// Lowers FB by 30 through the wrapper, then reports 30 to the shoot callback.
        /// </summary>
        public void JB()
        {
            m_ShotUpdate(-30);
            this.m_Shoot(30);
        }
    }

    /// <summary>
    /// Has the same members as TapArea, but every method is empty and FB is never changed from
    /// zero.
    /// </summary>
    public sealed class StickArea : DJC
    {
        private int m_Total;

        public int FB
        {
            get
            {
                return this.m_Total;
            }

            private set
            {
                this.m_Total = value;
            }
        }

        public DJC GB(Action<int> shotupdate, Action<int> squeeze, Action<int> shoot)
        {
            return this;
        }

        public void HB()
        {
        }

        public void IB()
        {
        }

        public void JB()
        {
        }
    }

    public abstract class AjustedShotArea : IDisposable
    {
        protected AjustedShotArea()
        {
        }

        public virtual void Dispose()
        {
        }

        public void PlayStart()
        {
            ES.MB.LB().WB(0f);
        }

        /// <summary>
        /// OnFinish runs before the finish sound, so a subclass can play its own sound and reset
        /// its state first.
        /// </summary>
        public void PlayFinish()
        {
            this.OnFinish();
            ES.MB.HD().WB(0f);
        }

        public virtual void PlayTick()
        {
        }

        public virtual void PlayAlternate()
        {
        }

        protected virtual void OnFinish()
        {
        }
    }

    public sealed class LimitedShotArea : AjustedShotArea
    {
        private readonly XR m_TickSound;

        /// <summary>
        /// Counts PlayTick calls since the last finish. It raises the tick pitch and decides
        /// whether OnFinish plays its sound.
        /// </summary>
        private int m_TickCount;

        public LimitedShotArea()
        {
            m_TickSound = ES.MB.AE(false);
        }

        public override void Dispose()
        {
            UJ.AB((IDisposable)m_TickSound);
        }

        public override void PlayTick()
        {
            this.m_TickCount++;
            // The count is scaled by 1/40 and passed with 0.7 to GK.CB, and 1 is added. At 20
            // ticks the first argument is 0.5.
            m_TickSound.RB = 1f + GK.CB(this.m_TickCount / 40f, 0.7f);
            m_TickSound.WB(0f);
        }

        public override void PlayAlternate()
        {
            ES.MB.IE().WB(0f);
        }

        protected override void OnFinish()
        {
            // The extra finish sound plays only if at least one tick happened since the last
            // finish. The count is then reset for the next round.
            if (m_TickCount > 0)
            {
                ES.MB.RB().WB(0f);
            }
            m_TickCount = 0;
        }
    }

    public sealed class AdjustedShotArea : AjustedShotArea
    {
        public AdjustedShotArea()
        {
        }
    }

    public sealed class ShotAreaFactory : KJC
    {
        public ShotAreaFactory()
        {
        }

        /// <summary>
        /// If distance or p has no value, each defaults separately to (0, 2.498, 2.248 ×
        /// playerturn), so the sign of playerturn sets the sign of z.
        /// </summary>
        public GAD AB(Vector3 initialPosition, Vector3? distance, Vector3? p, int playerturn, AZC playermode, EIB? difficulty)
        {
            var sac =
                new GAD(initialPosition,
                distance.HasValue ? distance.GetValueOrDefault() : new Vector3(0F, 2.498f, 2.248f * playerturn),
                p.HasValue ? p.GetValueOrDefault() : new Vector3(0F, 2.498f, 2.248f * playerturn),
                playerturn,
                difficulty);
            // The four flags come only from the start position. HC is set only when IC is set and
            // y is below 3.204, and GC uses a lower threshold of 2.698.
            sac.EC = initialPosition.y > 4.104f;
            sac.IC = GK.AB(initialPosition.z) < 2.7f;
            sac.HC = sac.IC && initialPosition.y < 3.204f;
            sac.GC = initialPosition.y < 2.698f;

            return sac;
        }
    }

    public sealed class TacticalAreaEventController : IDisposable
    {
        private readonly Action<Action> m_Open;

        private readonly Action<Action> m_Close;

        private readonly Action<int> m_Select;

        private LOC m_Area;

        public TacticalAreaEventController(Action<Action> shotupdate, Action<Action> disable, Action<int> shootarea)
        {
            m_Open = shotupdate;
            m_Close = disable;
            m_Select = shootarea;
        }

        public void Dispose()
        {
            UJ.AB((IDisposable)m_Area);
        }

        public void Open(int maxTurn, int? knowntarget = null)
        {
            BD.YC.HB();

            // The search starts at knowntarget, or at 0 when none is given. Inside the loop, any
            // index above the current target whose entry has ED false replaces it. Because i
            // rises, the result is the last such index, or the start value if none qualifies.
            var target = knowntarget.HasValue ? knowntarget.GetValueOrDefault() : default(int);
            for (int i = 0; i < CNC.LB; i++)
            {
                if (!JPB.QB.UB[i].ED && (i > target))
                {
                    target = i;
                }
            }

            var areas = MOC.IB(target);

            m_Area = new LOC(new Action<int>(this.OnSelected), areas);
            // The chain is built from m_Area.ME, 0.1f, the open callback, and a step that calls
            // VI(maxTurn) and then LE(null) on the area.
            MC.EB(new Action<Action>(m_Area.ME))
                .HB(0.1f)
                .GB(m_Open)
                .GB(new Action(delegate
                {
                    m_Area.VI(maxTurn);
                    m_Area.LE(null);
                }))
                .FB((Action)null);
        }

        private void OnSelected(int index)
        {
            // Ignores a selection that arrives when no area has been created.
            if (m_Area == null)
            {
                return;
            }

            BD.YC.HB();
            m_Select.Invoke(index);

            MC.EB(m_Close)
                .GB(new Action(this.OnClosed))
                .FB((Action)null);
        }

        /// <summary>
        /// Runs after the close callback completes. It disposes the area and calls BD.YC.IB(),
        /// which pairs with the BD.YC.HB() calls made in Open and OnSelected.
        /// </summary>
        private void OnClosed()
        {
            UJ.AB((IDisposable)m_Area);
            BD.YC.IB();
        }
    }

    public sealed class TacticalArea : OB
    {
        private FJD m_Target;

        private float m_BaseHeight;

        private float m_BaseDepth;

        private bool m_IsSlow;

        private bool m_IsSteep;

        /// <summary>
        /// Deepest depth the area may follow to. Setup computes m_DepthRange from it, and Follow
        /// passes it to GK.FB.
        /// </summary>
        private float m_MinDepth = -12f;

        private float m_DepthRange;

        private float m_SteepLimit;

        private float m_FollowDistance;

        private Mode m_Mode;

        private float m_Velocity;

        private bool m_IsActive;

        public TacticalArea()
        {
        }

        public bool IsActive
        {
            get
            {
                return m_IsActive;
            }

            set
            {
                m_IsActive = value;
            }
        }

        public bool IsTracking
        {
            get
            {
                return m_Mode == Mode.Tracking;
            }
        }

        /// <summary>
        /// Both flags are cleared first, so they stay false whenever the target is missing, fails
        /// the CM check, or has no GP value.
        /// </summary>
        public void Refresh()
        {
            this.m_IsSlow = false;
            this.m_IsSteep = false;

            if ((this.m_Target == null) || !((QD)this.m_Target).CM)
            {
                return;
            }

            this.m_IsSlow = this.m_Target.CP < 0.6f;

            System.Nullable<UnityEngine.Vector3> velocity = this.m_Target.GP;

            if (!velocity.HasValue)
            {
                return;
            }

            Vector3 ab = this.m_Target.GP.Value;

            var horizontal = LK.IB(ab, 0f).magnitude;

            // Steep means the horizontal part is small compared with the vertical part. With
            // m_SteepLimit at 3, a ratio of 2 counts as steep.
            var ratio = horizontal / GK.AB(ab.y);

            this.m_IsSteep = ratio < this.m_SteepLimit;
        }

        public TacticalArea Setup(FJD target, float level)
        {
            this.m_Target = target;

            this.m_BaseHeight = YED.DB.y;

            this.m_BaseDepth = YED.DB.z;
            // The follow speed threshold and the steepness limit both come from level, using the
            // pairs 11/8 and 4.5/3.
            this.m_FollowDistance = GK.WB(level, 11f, 8f);
            this.m_SteepLimit = GK.WB(level, 4.5f, 3f);
            // Negative when the base depth is above -12. For example, a base depth of -6 gives a
            // range of -6.
            this.m_DepthRange = (this.m_MinDepth - this.m_BaseDepth);

            this.m_Mode = Mode.Resting;

            return this;
        }

        public void StartTracking()
        {
            this.m_Mode = Mode.Tracking;
            this.m_IsSlow = false;
            this.m_IsSteep = false;
        }

        public void StopTracking()
        {
            this.m_Velocity = 0F;
            this.m_IsSlow = false;
            this.m_IsSteep = false;

            this.m_Mode = Mode.Resting;
        }

        protected override void QI()
        {
            base.QI();

            if (!this.IsActive)
            {
                return;
            }

            if (!((QD)this.m_Target).CM)
            {
                return;
            }

            if (!ZKD.FB)
            {
                return;
            }

            // While resting, depth eases back to the base depth over 0.5 s. Tracking returns use
            // the faster 0.4 s.
            if (this.m_Mode == Mode.Resting)
            {
                this.Depth = Mathf.SmoothDamp(this.Depth, this.m_BaseDepth, ref this.m_Velocity, 0.5F);
                return;
            }

            // Once GK.AB of the target's NP z is below 1.5, the area stops following and returns
            // to the base depth.
            if (this.m_Target.NP.HasValue)
            {
                if (GK.AB(this.m_Target.NP.Value.z) < 1.5f)
                {
                    this.Depth = Mathf.SmoothDamp(this.Depth, this.m_BaseDepth, ref this.m_Velocity, 0.4F);
                    return;
                }
            }

            var gp = this.m_Target.GP;
            if (!gp.HasValue)
            {
                return;
            }

            Vector3 velocity = this.m_Target.GP.Value;
            bool movingAway = velocity.z < 0F;
            bool fastEnough = GK.AB(velocity.z) > this.m_FollowDistance;

            // Follow runs only when the target moves toward negative z, is fast enough, and is
            // neither steep nor slow. If follow holds but z velocity is positive, neither branch
            // runs and the smoothing velocity is zeroed, so depth stays where it is.
            bool follow = fastEnough && !m_IsSteep && !this.m_IsSlow;
            if (movingAway)
            {
                if (follow)
                {
                    Follow(velocity);
                    return;
                }
            }

            if (!follow)
            {
                this.Depth = Mathf.SmoothDamp(this.Depth, this.m_BaseDepth, ref this.m_Velocity, 0.4F);
                return;
            }

            this.m_Velocity = 0F;
        }

        private float Depth
        {
            get
            {
                return base.gameObject.transform.position.z;
            }

            // Height comes from how far the new depth lies along the base-to-minimum span. With
            // base -6 and range -6, a depth of -9 gives a fraction of 0.5, which is passed with
            // m_BaseHeight and m_BaseHeight + 0.8 to GK.WB.
            set
            {
                float offset = value - this.m_BaseDepth;
                float fraction = offset / this.m_DepthRange;
                float height = GK.WB(fraction, m_BaseHeight, m_BaseHeight + 0.8F);
                base.gameObject.transform.position = LK.JB(LK.IB(base.gameObject.transform.position, height), value);
            }
        }

        private void Follow(UnityEngine.Vector3 velocity)
        {
            float speed = GK.AB(velocity.z);
            var position = this.m_Target.MP;
            if (!position.HasValue)
            {
                return;
            }

            var start = ((QD)m_Target).GM;

            var current = m_Target.MP.Value.z;
            // Speed is scaled by 1/100. At z speed 20, a target that has moved 10 units from its
            // GM start gives base depth minus 2. GK.FB then applies m_MinDepth, and GK.CB applies
            // the current depth.
            var factor = speed / 100F;
            var limited = GK.FB(this.m_BaseDepth - (current - start) * factor, this.m_MinDepth);
            var goal = GK.CB(limited, this.Depth);

            this.Depth = Mathf.SmoothDamp(this.Depth, goal, ref m_Velocity, 0.2F);
        }

        private enum Mode : int
        {
            Resting = 0,
            Tracking = 1
        }
    }

    public class ShotAreaController : RJC
    {
        public ShotAreaController()
        {
        }

        public override bool CB(FJD ball, NFB target)
        {
            float ballDepth = GK.AB(((QD)ball).GM);
            float targetDepth = GK.AB(((QD)target).GM);
            // The extra SO check applies only when the ball's GK.AB of GM is at least 4.496 and
            // also at least half a unit beyond the target's. Otherwise the base rule decides.
            if (ballDepth < 4.496f)
            {
                return base.CB(ball, target);
            }

            if (ballDepth < targetDepth + 0.5f)
            {
                return base.CB(ball, target);
            }

            if (!target.SO(((QD)ball).GM))
            {
                return false;
            }

            return base.CB(ball, target);
        }

        public override UnityEngine.Vector3 DB(GHD shot)
        {
            float minX = shot.TB;
            float maxX = shot.RB;
            float minZ = 0.5f;
            float maxZ = shot.SB;
            int side = shot.QB;
            float velocityZ = shot.OB.z;
            // Returns shot.PB unchanged when GK.MB accepts velocityZ against 0 and 5. The Atan
            // below divides by velocityZ.
            if (GK.MB(velocityZ, 0f, 5))
            {
                return shot.PB;
            }

            float height = GK.EB(this.PeakHeight(shot.OB, shot.KB, shot.PB), 1.5f, 4.5f);
            float velocityX = shot.OB.x;
            float angle = UnityEngine.Mathf.Atan(velocityX / velocityZ);
            float offsetX = 0f;
            float offsetZ = 0f;

            if (shot.OB.y > 0f)
            {
                UnityEngine.Vector3 flatVelocity = LK.IB(shot.OB, 0f);
                // Flat squared speed is scaled by 1/1600, so a flat speed of 40 gives 1. That
                // value, with 0 and 0.5, sets the share of the travel distance used as the offset.
                var factor = GK.WB(flatVelocity.sqrMagnitude / 1600f, 0f, 0.5f);

                UnityEngine.Vector3 travel = shot.PB - shot.KB;
                var distance = LK.IB(travel, 0f).magnitude * factor;
                offsetX = UnityEngine.Mathf.Sin(angle) * distance;
                offsetZ = UnityEngine.Mathf.Cos(angle) * distance;
            }

            // The x offset is multiplied by side, and z is built from GK.AB(KB.z) and then
            // multiplied by side. The result therefore lands on the half given by shot.QB.
            float x = GK.EB(shot.KB.x + offsetX * side, minX, maxX);
            float z = GK.EB(GK.AB(shot.KB.z) + offsetZ, minZ, maxZ) * side;
            height = this.AdjustHeight(x, height, z);
            return new UnityEngine.Vector3(x, height, z);
        }

        protected virtual float AdjustHeight(float x, float height, float z)
        {
            bool insideX = GK.BB(x, -3f, 3f);
            bool insideZ = GK.BB(GK.AB(z), 0f, 4.896f);
            if (insideX && insideZ)
            {
                return GK.FB(height, 2.898f);
            }

            return height;
        }

        private float PeakHeight(UnityEngine.Vector3 velocity, UnityEngine.Vector3 start, UnityEngine.Vector3 end)
        {
            if (GK.AB(end.y - start.y) < 0.1)
            {
                return start.y;
            }

            // Adds the rise velocity.y² / (2·AB) to the start height. When start and end heights
            // differ by less than 0.1, the start height is used instead.
            return start.y + UnityEngine.Mathf.Pow(velocity.y, 2f) / (2f * AB);
        }
    }

    public sealed class TacZoneShotAreaController : ShotAreaController
    {
        public TacZoneShotAreaController()
        {
        }

        protected override float AdjustHeight(float x, float height, float z)
        {
            // Unlike the base version, z is tested without GK.AB, so only positive z between 2.45
            // and 4.896 is affected, and only for x between -2.5 and about -0.1.
            bool insideX = GK.BB(x, -2.5f, -0.100000024f);
            bool insideZ = GK.BB(z, 2.45f, 4.896f);
            if (insideX && insideZ)
            {
                return GK.FB(height, 2.898f);
            }

            return height;
        }
    }

    public sealed class MotionDelta
    {
        private bool m_IsModified;

        private UnityEngine.Vector3 m_Delta;

        private UnityEngine.Vector3 m_Current;

        private UnityEngine.Vector3 m_Previous;

        public MotionDelta(UnityEngine.Vector3 current, UnityEngine.Vector3 previous)
        {
            current = ToGround(current);
            previous = ToGround(previous);

            var delta = new UnityEngine.Vector3(current.x - previous.x, 0f, current.z - previous.z);
            // Dividing by Screen.height makes the delta a share of screen height. A 108-pixel move
            // on a 1080-pixel screen gives 0.1 before VXB.AB is applied.
            Delta = delta / (float)UnityEngine.Screen.height;
            Delta = VXB.AB(Delta);
            Current = current;
            Previous = previous;

            SB input = OI.AB();
            // IsModified is taken from the input state when the delta is built, as the LB or MB
            // flag of OI.AB().
            IsModified = input.LB || input.MB;
        }

        /// <summary>
        /// Maps a screen point onto the ground plane: screen y becomes z and height is set to 0.
        /// </summary>
        private static UnityEngine.Vector3 ToGround(UnityEngine.Vector3 point)
        {
            return new UnityEngine.Vector3(point.x, 0f, point.y);
        }

        public bool IsModified
        {
            get
            {
                return m_IsModified;
            }

            set
            {
                m_IsModified = value;
            }
        }

        public UnityEngine.Vector3 Delta
        {
            get
            {
                return this.m_Delta;
            }

            private set
            {
                this.m_Delta = value;
            }
        }

        public UnityEngine.Vector3 Current
        {
            get
            {
                return m_Current;
            }

            private set
            {
                m_Current = value;
            }
        }

        public UnityEngine.Vector3 Previous
        {
            get
            {
                return this.m_Previous;
            }

            private set
            {
                this.m_Previous = value;
            }
        }
    }

    public sealed class BounceMaterialRemover : UnityEngine.MonoBehaviour
    {
        private float m_Bounciness;

        public BounceMaterialRemover()
        {
        }

        /// <summary>
        /// Writes the value stored by Setup into the collider's shared physics material. Unity
        /// applies that change to every collider using the same material asset, not just this one.
        /// </summary>
        public void OnDestroy()
        {
            base.gameObject.collider.sharedMaterial.bounciness = this.m_Bounciness;
        }

        public void Setup(float bounciness)
        {
            this.m_Bounciness = bounciness;
        }
    }
}
