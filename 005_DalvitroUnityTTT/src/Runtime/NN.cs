

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A reference-counted texture: FC is its size and GC the engine texture.
    /// </summary>
    public interface NN : IRetainable<NN>
    {
        Dimensions FC { get; }

        UnityEngine.Texture GC { get; }
    }
}
