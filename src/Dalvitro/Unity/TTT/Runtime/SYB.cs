using Dalvitro.Unity.TTT.DTO;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Another particle text variant that uses the plain edge settings from SmoothFontHandle.
    /// </summary>
    public sealed class SYB : SmoothFontHandle
    {
        public SYB(CCFont font, IRefCountedTexture texture, float size = 1f) : base(font, texture, size)
        {
        }
    }
}
