using Dalvitro.Unity.TTT.DTO;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Further particle text variant that uses the plain edge settings from SmoothFontHandle.
    /// </summary>
    public sealed class WYB : SmoothFontHandle
    {
        public WYB(CCFont font, IRefCountedTexture texture, float size = 1f) : base(font, texture, size)
        {
        }
    }
}
