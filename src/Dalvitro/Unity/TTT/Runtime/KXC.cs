/*
 * Strategy of repeated RWC shots: every GetAction returns a new RWC built from the stored offset
 * and volley cost, with Volley set from the ball, and never a closing throw. KXC wraps
 * construction in a delegate, so each GetStrategy yields a fresh LXC; IsStrategyDone turns true
 * once the call count reaches the limit.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KXC : WWB
    {
        readonly Func<YWB> func;
        public KXC(float decay, int point, float? volleyCost = null) {
            func = () => new LXC(decay, point, volleyCost);
        }

        public KXC(float decay, int min, int max, float? volleyCost = null) {
            func = () => new LXC(decay, min, max, volleyCost);
        }

        public YWB GetStrategy() {
            return func();
        }
    }

    public sealed class LXC : YWB
    {
        readonly float offset;
        readonly int maxThrowCount;
        readonly float? volleyCost;
        int shotCount;
        public LXC(float offset, int throwCount, float? volleyCost = null) {
            this.offset = offset;
            maxThrowCount = throwCount;
            this.volleyCost = volleyCost;
        }

        public LXC(float offset, int min, int max, float? volleyCost = null) {
            this.offset = offset;
            this.volleyCost = volleyCost;
            maxThrowCount = UnityEngine.Random.Range(min, max);
        }

        public bool IsStrategyDone {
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
            var mirror = new RWC(offset, true, volleyCost);
            // RWC.GetCoordinateZ reads Volley to choose between its two value pairs, so this
            // per-shot assignment from the ball decides which pair the shot uses.
            mirror.Volley = DZC.CB(ball.QB);
            return mirror;
        }

        public override string ToString() {
            return DUC.StrategyNameBuilder("Cross Court", maxThrowCount, offset);
        }
    }
}
