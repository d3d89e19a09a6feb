using Dalvitro.Unity.TTT.DTO;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Further particle text variant that uses the plain edge settings from QYB.
    /// </summary>
    public sealed class WYB : QYB
    {
        public WYB(CCFont font, IRefCountedTexture texture, float size = 1f) : base(font, texture, size)
        {
        }
    }
}
