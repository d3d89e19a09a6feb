/*
 * Passes its four constructor arguments to MFC unchanged, and in NB hands RB to CB.SB as an
 * Action.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QFC :
        MFC
    {
        public QFC(SFC a, QG b, QG d, System.Func<YDC, bool> e)
            : base(a, b, d, e)
        { }

        protected override void  NB()
        {
            CB.SB(new System.Action(RB));
        }
    }
}
