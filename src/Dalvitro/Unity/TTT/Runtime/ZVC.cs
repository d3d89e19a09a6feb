/*
 * Selection factory returning a new BWC serve on every call.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZVC : MUC
    {
        public QUC GetSelection() {
            return new BWC();
        }
    }
}
