

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A reference-counted texture: FC is its size and GC the engine texture.
    /// </summary>
    public interface NN : WD<NN>
    {
        Dimensions FC { get; }

        UnityEngine.Texture GC { get; }
    }
}
