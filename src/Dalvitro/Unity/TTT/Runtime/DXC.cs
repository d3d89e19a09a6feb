/*
 * Rally strategy that sends random throws to one randomly picked side and, on the final throw,
 * sends the stroke's standard throw to the other side. CXC stores a factory delegate, so every
 * GetStrategy call builds a fresh DXC with its own side pick, its own counter and, in the ranged
 * form, a newly drawn limit. GetAction is fed one stroke per shot until IsStrategyDone turns true.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    [RF]
    public sealed class CXC : WWB
    {
        readonly Func<YWB> func;
        public CXC(int throwCount) {
            func = () => new DXC(throwCount);
        }

        public CXC(int throwCount, int throwCount2) {
            func = () => new DXC(throwCount, throwCount2);
        }

        public YWB GetStrategy() {
            return func();
        }
    }

    public sealed class DXC : YWB
    {
        readonly int maxThrowCount;
        int throwCount;
        bool done;
        readonly HYC sameSide;
        readonly HYC crossSide;

        public DXC(int throwCount) : this() {
            this.maxThrowCount = throwCount;
        }

        public DXC(int throwCount, int throwCount2) : this() {
            // Integer Random.Range excludes its upper bound, hence the +1: (2, 4) draws 2, 3 or 4.
            this.maxThrowCount = UnityEngine.Random.Range(throwCount, throwCount2 + 1);
        }

        DXC() {
            sameSide = UnityEngine.Random.Range(0, 2) == 0 ? HYC.Left : HYC.Right;
            this.crossSide = sameSide == HYC.Left ? HYC.Right : HYC.Left;
        }

        public bool IsStrategyDone {
            get { return done; }
            private set { done = value; }
        }

        public UnityEngine.Vector3 GetActionPosition(UnityEngine.Vector3 position) {
            return position;
        }

        public bool IsStrategyMet(GAD action) {
            return true;
        }

        public ZHB GetAction(IYC stroke, GAD action, AZC ball) {
            // Pre-increment with equality makes the finish fire exactly on call number
            // maxThrowCount; a limit of 0 or below is never matched.
            if (++throwCount == maxThrowCount) {
                IsStrategyDone = true;
                return EndStroke(stroke);
            }

            return CrossStroke(stroke);
        }

        public override string ToString() {
            return DUC.StrategyNameBuilder("Same Side S+K", maxThrowCount);
        }

        ZHB EndStroke(IYC stroke) {
            var hitter = stroke.GetThrow();
            hitter.SetHit(crossSide);
            return hitter;
        }

        ZHB CrossStroke(IYC stroke) {
            var hitter = stroke.GetRandomThrow();
            hitter.SetHit(sameSide);
            return hitter;
        }
    }
}
