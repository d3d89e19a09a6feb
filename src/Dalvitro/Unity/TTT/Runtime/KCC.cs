/*
 * A JCC whose AB ignores its data, parent and both callbacks and returns a new IDC.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using global::Dalvitro.Unity.TTT.Serializer;

    public sealed class KCC : JCC
    {
        public KCC()
        {
        }

        public HDC AB(HHC.BHC data, QD parent, System.Action<int> onFirst, System.Action<int> onSecond)
            => new IDC();
    }
}
