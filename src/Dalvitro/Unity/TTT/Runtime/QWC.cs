/*
 * Strategy of PWC shots ended by one throw aimed by side. IWC stores a delegate, so each
 * GetStrategy yields a new JWC with a zero count and, in the ranged form, a limit drawn from min
 * to max inclusive. Before the limit, every GetAction returns a PWC with only the offset set,
 * leaving its volley settings at their defaults.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    [RF]
    public sealed class IWC : WWB
    {
        readonly Func<YWB> func;
        public IWC(float decay, int point) {
            func = () => new JWC(decay, point);
        }

        public IWC(float decay, int min, int max) {
            func = () => new JWC(decay, min, max);
        }

        public YWB GetStrategy() {
            return func();
        }
    }

    public sealed class JWC : YWB
    {
        readonly float offset;
        readonly int maxThrowCount;
        int throwCount;

        public JWC(float offset, int throwCount) {
            this.offset = offset;
            maxThrowCount = throwCount;
        }

        public JWC(float offset, int min, int max) {
            this.offset = offset;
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
                return StrokeEnded(stroke, action);
            }

            return new PWC(offset);
        }

        public override string ToString() {
            return DUC.StrategyNameBuilder("Return to Sender S+K", maxThrowCount, offset);
        }

        ZHB StrokeEnded(IYC stroke, GAD action) {
            var reset = stroke.GetThrow();
            // The side is taken from the strike x, not the point: strike x of 0 or more gives
            // Left, negative gives Right.
            reset.SetHit(action.strike.x >= 0f ? HYC.Left : HYC.Right);
            return reset;
        }
    }
}
