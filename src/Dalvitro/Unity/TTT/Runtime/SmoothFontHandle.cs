/*
 * Abstract base for font handles that render through the CCTextSmooth shader with one material
 * wrapper, which YB retains and XB releases. RYB, SYB and WYB only pass font, texture and size
 * through.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class SmoothFontHandle : FontHandle
    {
        private readonly IMaterialHandle materialWrapper;
        protected SmoothFontHandle(CCFont font, IRefCountedTexture texture, float size = 1f) : base(font, size)
        {
            var shader = RuntimeShaders.ShaderW.TextShader.CCShaders.CCTextSmooth;
            materialWrapper = new RefCountedMaterial(shader, texture);
            // An edge band of 0 to 1 is the widest among these handles, compared with 0.45 to 0.55
            // in the outlined and shadowed ones.
            materialWrapper.SetFloat("_EdgeMin", 0f);
            materialWrapper.SetFloat("_EdgeMax", 1f);
        }

        public override Material Material => materialWrapper.Material;

        /// <summary>
        /// Hands the material wrapper back through References.ReleaseIfNotNull on release.
        /// </summary>
        protected override void XB()
        {
            References.ReleaseIfNotNull<IMaterialHandle>(materialWrapper);
        }

        protected override void YB()
        {
            materialWrapper.Retain();
        }
    }
}
