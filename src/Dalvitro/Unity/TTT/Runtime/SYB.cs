using Dalvitro.Unity.TTT.DTO;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Another particle text variant that uses the plain edge settings from QYB.
    /// </summary>
    public sealed class SYB : QYB
    {
        public SYB(CCFont font, IRefCountedTexture texture, float size = 1f) : base(font, texture, size)
        {
        }
    }
}
