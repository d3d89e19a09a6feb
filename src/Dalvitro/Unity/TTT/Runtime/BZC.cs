/*
 * Models one player's in-match attributes. Base figures are copied from a TFD stats record at
 * construction, and most exposed values are recomputed on every read by multiplying a base figure
 * by the condition object's EB factor. A stamina counter, an FZC built from stats.VB, grows once
 * for each shot recorded through EC and is cleared by FC; its level feeds both UB and the power
 * bonus in QB. Shot choice is delegated to a JYB planner, which EC and DC feed and BC and GC
 * drive, while XB and AC query it with the current condition-scaled precision.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Lanrimex.Unity.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BZC : AZC
    {
        private readonly Vector3 baseMovement;
        private readonly float reach;
        private readonly float basePower;
        private readonly float precision;
        private readonly float baseSpeed;
        private readonly QAD condition;
        private readonly EZC stamina;
        private readonly float baseControl;
        private readonly JYB shotPlanner;
        private readonly float baseSpin;
        private float aggression;
        private float tempo;
        private float endurance;
        private float recovery;

        public BZC(TFD stats) {
            this.stamina = new FZC(stats.VB);
            this.shotPlanner = new JYB();
            this.condition = new RAD(stats.SB);
            this.baseMovement = stats.MB;
            this.reach = stats.NB;
            this.basePower = stats.OB;
            this.precision = GK.WB(stats.QB, 0.4f, 1f);
            this.baseSpeed = stats.RB;
            this.baseControl = stats.UB;
            this.baseSpin = stats.XB;
            this.RB = GK.WB(stats.PB, 0.0f, 1f);
            this.TB = stats.TB;
            this.WB = stats.VB;
            this.YB = stats.WB;
        }

        public Vector3 OB { get { return this.baseMovement * this.condition.EB; } }

        public float PB { get { return this.reach; } }

        /// <summary>
        /// Power rises with the stamina count. If the FZC resistance is 0.5, each recorded shot
        /// adds 0.1 to CB, so after three shots QB is basePower + 0.09.
        /// </summary>
        public float QB { get { return this.basePower + this.stamina.CB * 0.3f; } }

        public float RB { get { return this.aggression; } private set { this.aggression = value; } }

        public float HC { get { return this.precision * this.condition.EB; } }

        public float SB { get { return this.baseSpeed * this.condition.EB; } }

        public float TB { get { return this.tempo; } private set { this.tempo = value; } }

        public float UB { get { return this.stamina.CB; } }

        public float VB { get { return this.baseControl * GK.WB(this.condition.EB, 0.5f, 1f); } }

        public float WB { get { return this.endurance; } private set { this.endurance = value; } }

        /// <summary>
        /// The planner is queried afresh on every read, so the result follows changes in condition
        /// between calls. AC makes its own separate query.
        /// </summary>
        public IYB XB { get { return this.shotPlanner.EB(this.HC); } }

        public float YB { get { return this.recovery; } private set { this.recovery = value; } }

        public float ZB { get { return this.baseSpin * this.condition.EB; } }

        public bool AC { get { return this.shotPlanner.EB(this.HC).FB; } }

        public void BC() {
            this.shotPlanner.FB();
        }

        public void CC() {
            this.condition.FB();
        }

        public void DC(Vector3 position) {
            this.shotPlanner.GB(position);
        }

        /// <summary>
        /// Each recorded shot adds to the stamina count and also reaches the condition object.
        /// Calling EC more than once for one real shot therefore raises QB and UB more than once.
        /// </summary>
        public void EC(PKD shot) {
            this.shotPlanner.HB(shot);
            this.stamina.DB();
            this.condition.GB();
        }

        public void FC() {
            this.stamina.EB();
            this.condition.HB();
        }

        public void GC() {
            this.shotPlanner.IB();
        }
    }
}
