/*
 * Strategy of RWC shots followed by one closing throw aimed by side. MWC stores a delegate, so
 * each GetStrategy makes a fresh NWC with its own counter and, in the ranged form, its own limit
 * drawn with the upper bound included via +1. Until the count reaches the limit, each GetAction
 * returns an RWC carrying the stored offset and volley cost.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    [RF]
    public sealed class MWC : WWB
    {
        readonly Func<YWB> func;
        public MWC(float decay, int point, float? volleyCost = null) {
            func = () => new NWC(decay, point, volleyCost);
        }

        public MWC(float decay, int min, int max, float? volleyCost = null) {
            func = () => new NWC(decay, min, max, volleyCost);
        }

        public YWB GetStrategy() {
            return func();
        }
    }

    public sealed class NWC : YWB
    {
        readonly float offset;
        readonly int maxThrowCount;
        readonly float? volleyCost;
        int throwCount;

        public NWC(float offset, int throwCount, float? volleyCost = null) {
            this.offset = offset;
            maxThrowCount = throwCount;
            this.volleyCost = volleyCost;
        }

        public NWC(float offset, int min, int max, float? volleyCost = null) {
            this.offset = offset;
            this.volleyCost = volleyCost;
            maxThrowCount = UnityEngine.Random.Range(min, max + 1);
        }

        public bool IsStrategyDone {
            get { return throwCount >= maxThrowCount; }
        }

        public UnityEngine.Vector3 GetActionPosition(UnityEngine.Vector3 position) {
            return position;
        }

        public bool IsStrategyMet(GAD action) {
            return true;
        }

        public ZHB GetAction(IYC stroke, GAD action, AZC ball) {
            throwCount++;
            if (throwCount == maxThrowCount) {
                return EndStroke(stroke, action);
            }

            return new RWC(offset, true, volleyCost);
        }

        ZHB EndStroke(IYC stroke, GAD action) {
            ZHB hitter = stroke.GetThrow();
            // The side follows the ball point's x: x of 0 or more gives Right, negative gives
            // Left, so a ball exactly at x 0 goes Right.
            hitter.SetHit(action.point.x >= 0f ? HYC.Right : HYC.Left);
            return hitter;
        }

        public override string ToString() {
            return DUC.StrategyNameBuilder("Mirror S+K", maxThrowCount, offset);
        }
    }
}
