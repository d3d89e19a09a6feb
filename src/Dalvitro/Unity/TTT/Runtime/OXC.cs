/*
 * Strategy of repeated TWC shots with no closing throw. OXC keeps a factory delegate, so each
 * GetStrategy returns a new PXC; every GetAction builds a TWC from the stored offset and volley
 * cost, and IsStrategyDone becomes true once the number of calls reaches maxThrowCount.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OXC : WWB
    {
        readonly Func<YWB> func;
        public OXC(float decay, int point, float? volleyCost = null) {
            func = () => new PXC(decay, point, volleyCost);
        }

        public OXC(float decay, int min, int max, float? volleyCost = null) {
            func = () => new PXC(decay, min, max, volleyCost);
        }

        public YWB GetStrategy() {
            return func();
        }
    }

    public sealed class PXC : YWB
    {
        readonly float offset;
        readonly int maxThrowCount;
        readonly float? volleyCost;
        int shotCount;
        public PXC(float offset, int throwCount, float? volleyCost = null) {
            this.offset = offset;
            maxThrowCount = throwCount;
            this.volleyCost = volleyCost;
        }

        public PXC(float offset, int min, int max, float? volleyCost = null) {
            this.offset = offset;
            this.volleyCost = volleyCost;
            maxThrowCount = UnityEngine.Random.Range(min, max);
        }

        public bool IsStrategyDone {
            // A limit of 0 or less reports done before any shot is taken.
            get { return shotCount >= maxThrowCount; }
        }

        public UnityEngine.Vector3 GetActionPosition(UnityEngine.Vector3 position) {
            return position;
        }

        public bool IsStrategyMet(GAD action) {
            return true;
        }

        public ZHB GetAction(IYC stroke, GAD action, AZC ball) {
            shotCount++;
            // Here the per-shot DZC.CB result goes in as the useVolley argument, whereas LXC
            // assigns Volley after building its shot.
            return new TWC(offset, DZC.CB(ball.QB), volleyCost);
        }

        public override string ToString() {
            return DUC.StrategyNameBuilder("Down the Line", maxThrowCount, offset);
        }
    }
}
