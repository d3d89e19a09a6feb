/*
 * Strategy that alternates GYC and VXC shots, both built with the stored offset and HYC.Any, and
 * ends with the stroke's own throw. GXC keeps a factory delegate, so each GetStrategy returns a
 * new HXC with a zero shot count and, in the ranged form, a newly drawn limit.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    [RF]
    public sealed class GXC : WWB
    {
        readonly Func<YWB> func;
        public GXC(float decay, int point) {
            func = () => new HXC(decay, point);
        }

        public GXC(float decay, int min, int max) {
            func = () => new HXC(decay, min, max);
        }

        public YWB GetStrategy() {
            return func();
        }
    }

    public sealed class HXC : YWB
    {
        readonly float offset;
        readonly int maxThrowCount;
        int shotCount;
        public HXC(float offset, int throwCount) {
            this.offset = offset;
            maxThrowCount = throwCount;
        }

        public HXC(float offset, int min, int max) {
            this.offset = offset;
            maxThrowCount = UnityEngine.Random.Range(min, max + 1);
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
            if (shotCount == maxThrowCount) {
                return stroke.GetThrow();
            }

            // Odd counts give GYC and even counts VXC; with a limit of 4 the sequence is GYC, VXC,
            // GYC, then the stroke's throw.
            if ((shotCount % 2) == 1) {
                return new GYC(offset, HYC.Any, true, null, null);
            }

            return new VXC(offset, HYC.Any, true, null);
        }

        public override string ToString() {
            return DUC.StrategyNameBuilder("Short Long Kill", maxThrowCount, offset);
        }
    }
}
