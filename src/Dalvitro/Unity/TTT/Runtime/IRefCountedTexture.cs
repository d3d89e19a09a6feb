

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A reference-counted texture: Size is its size and Texture the engine texture.
    /// </summary>
    public interface IRefCountedTexture : IRetainable<IRefCountedTexture>
    {
        Dimensions Size { get; }

        UnityEngine.Texture Texture { get; }
    }
}
