/*
 * Strategy factory that hands the same stored VHB and mixTactic flag to a new RXC on every call.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QXC : WWB
    {
        readonly VHB strategy;
        readonly bool mixTactic;
        public QXC(VHB def, bool mixTactic = true) {
            this.strategy = def;
            this.mixTactic= mixTactic;
        }

        public YWB GetStrategy() {
            return new RXC(strategy, mixTactic);
        }
    }
}
