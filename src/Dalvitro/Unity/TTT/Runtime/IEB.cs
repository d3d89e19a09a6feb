/*
 * BB adds one YL.LR element labelled "Infinity" under the parent; CB has no body.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IEB : HEB
    {
        public void BB(QD parent)
        {
            YL.LR(ANC.BB, OR.OB,
                null, "Infinity", UG.CB(new UG(17f, 23f)), null, 3f, parent, 1f, default(YM), 1f);
        }

        public void CB()
        {
        }
    }
}
