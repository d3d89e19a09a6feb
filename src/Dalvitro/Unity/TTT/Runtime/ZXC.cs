/*
 * Strategy that returns a new ZXC shot on every call and flags itself done once the call count
 * reaches the limit; YWC builds a fresh ZWC for each GetStrategy.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YWC : WWB
    {
        readonly int throwCount;
        public YWC(int throwCount) {
            this.throwCount = throwCount;
        }

        public YWB GetStrategy() {
            return new ZWC(throwCount);
        }
    }

    public sealed class ZWC : YWB
    {
        readonly int maxThrowCount;
        int throwCount;
        bool done;
        
        public ZWC(int throwCount) {
            this.maxThrowCount = throwCount;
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
            // Because of >=, a limit of 0 or below is done after the first call, and shots keep
            // coming after done.
            if (++throwCount >= maxThrowCount) {
                IsStrategyDone = true;
            }

            return new ZXC();
        }

        public override string ToString() {
            return DUC.StrategyNameBuilder("Boring as Hell", maxThrowCount);
        }
    }
}
