/*
 * A VBC whose BB builds an EBC from the given arguments plus new THC, QBC, XHC and SBC parts and
 * the flag from its constructor, so no multiplier is reported.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WBC : VBC
    {
        public WBC(bool flag)
            => _flag = flag;

        public EBC BB(NBC config, MIC input, PNB board, System.Action onFirst, System.Action onSecond, System.Action onThird)
            => new EBC(config, input, board, onFirst, onSecond, onThird, new THC(), new QBC(), new XHC(), new SBC(), _flag);

        private readonly bool _flag;
    }
}
