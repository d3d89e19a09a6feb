/*
 * Three shot families, each a VHB factory (OWC, QWC, SWC) paired with the CIB shot it creates
 * (PWC, RWC, TWC). Each factory turns a missing volley cost into 0 and passes it through GK.WB
 * with bounds 0 and 0.5 (0.8 for SWC), then hands that value to every new shot. Each shot answers
 * two overrides: GetCoordinateZ picks one GK.WB pair depending on Volley, and GetPosition builds a
 * target at height 2.498 from the ball's point, strike and offset.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OWC : VHB
    {
        readonly float spin;
        readonly float volleyCost;

        public OWC(float spin, float? volleyCost = null) {
            this.spin = spin;
            var d = volleyCost;
            this.volleyCost = GK.WB(d.HasValue ? d.GetValueOrDefault() : 0f, 0f, 0.5f);
        }

        public ZHB GetStroke() {
            return new PWC(spin, true, volleyCost);
        }
    }

    public sealed class PWC : CIB
    {
        public PWC(float spin, bool useVolley = true, float? volleyCost = null) : base("Return to Sender", spin, HYC.Any, useVolley, volleyCost) { }

        protected override float GetCoordinateZ(GAD ball) {
            if (!Volley) {
                return GK.WB(t, 26f, 23.6f);
            }

            return GK.WB(t, 10f, 30f);
        }

        protected override Vector3 GetPosition(GAD ball) {
            // Point (x 1, z 6) and strike (x -1, z -4) give zDistance 10, xDistance 2, sin(0.2) ≈
            // 0.199, tan of that ≈ 0.201, zTarget 12, xLength ≈ 2.42, so x ≈ -1.42 before Clamp.
            var zDistance = ball.point.z.SafeAbs() + ball.strike.z.SafeAbs();
            var xDistance = ball.point.x - ball.strike.x;
            var rad = Mathf.Sin(xDistance / zDistance);
            var zTarget = ball.point.z.SafeAbs() * 2f;
            var xLength = Mathf.Tan(rad) * zTarget;
            var x = ball.point.x - xLength;
            var z = ball.point.z.SafeSign();
            return new Vector3(x.Clamp(), 2.498f, z.Clamp());
        }
    }

    public sealed class QWC : VHB
    {
        readonly float spin;
        readonly float volleyCost;

        public QWC(float spin, float? volleyCost = null) {
            this.spin = spin;
            var d = volleyCost;
            this.volleyCost = GK.WB(d.HasValue ? d.GetValueOrDefault() : 0f, 0f, 0.5f);
        }

        public ZHB GetStroke() {
            return new RWC(spin, true, volleyCost);
        }
    }

    public sealed class RWC : CIB
    {
        public RWC(float spin, bool useVolley = true, float? volleyCost = null) : base("Mirror", spin, HYC.Any, useVolley, volleyCost) { }

        protected override float GetCoordinateZ(GAD ball) {
            if (!Volley) {
                return GK.WB(t, 26f, 23.6f);
            }

            return GK.WB(t, 14f, 30f);
        }

        protected override Vector3 GetPosition(GAD ball) {
            // z is 0.8 of |point.z| times -offset: point z -5 with offset 1 gives -4.
            return new Vector3(ball.point.x.SafeSign(), 2.498f, ball.point.z.SafeAbs() * 0.8f * -ball.offset);
        }
    }

    public sealed class SWC : VHB
    {
        readonly float spin;
        readonly float volleyCost;

        public SWC(float spin, float? volleyCost = null) {
            this.spin = spin;
            var d = volleyCost;
            this.volleyCost = GK.WB(d.HasValue ? d.GetValueOrDefault() : 0f, 0f, 0.8f);
        }

        public ZHB GetStroke() {
            return new TWC(spin, true, volleyCost);
        }
    }

    public sealed class TWC : CIB
    {
        public TWC(float spin, bool useVolley = true, float? volleyCost = null) : base("Down the Line", spin, HYC.Any, useVolley, volleyCost) { }

        protected override float GetCoordinateZ(GAD ball) {
            if (!Volley) {
                return GK.WB(t, 26f, 23.6f);
            }

            return GK.WB(t, 14f, 30f);
        }

        protected override Vector3 GetPosition(GAD ball) {
            // x is kept from the ball's point; z uses the inherited volleyCost: 0.8 with offset 1
            // gives (0.8 - 0.5) × -1 = -0.3.
            return new Vector3(ball.point.x, 2.498f, (volleyCost - 0.5f) * -ball.offset);
        }
    }
}
