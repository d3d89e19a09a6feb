using Dalvitro.Unity.TTT.DTO;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Particle text variant that uses the plain edge settings from SmoothFontHandle.
    /// </summary>
    public sealed class RYB : SmoothFontHandle
    {
        public RYB(CCFont font, IRefCountedTexture texture, float size = 1f) : base(font, texture, size)
        {
        }
    }
}
