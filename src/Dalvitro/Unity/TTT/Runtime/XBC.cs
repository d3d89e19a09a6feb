/*
 * A VBC whose BB builds an EBC with new UHC, PBC, YHC and TBC parts plus its flag, pairing the
 * streak multiplier with TBC's eleven-row level table.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XBC : VBC
    {
        public XBC(bool flag)
            => _flag = flag;

        public EBC BB(NBC config, MIC input, PNB board, System.Action onFirst, System.Action onSecond, System.Action onThird)
            => new EBC(config, input, board, onFirst, onSecond, onThird, new UHC(), new PBC(), new YHC(), new TBC(), _flag);

        private readonly bool _flag;
    }
}
