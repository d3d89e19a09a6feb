/*
 * A JCC whose AB passes its data, parent and both callbacks straight into a new LDC.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using global::Dalvitro.Unity.TTT.Serializer;

    public sealed class LCC : JCC
    {
        public LCC()
        {
        }

        public HDC AB(HHC.BHC data, QD parent, System.Action<int> onFirst, System.Action<int> onSecond)
            => new LDC(data, parent, onFirst, onSecond);
    }
}
