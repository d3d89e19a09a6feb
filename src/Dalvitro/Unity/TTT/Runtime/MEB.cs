/*
 * CB places an "Infinity" textured quad, made from the style's material, under the parent; DB has
 * no body.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MEB : KEB
    {
        public void CB(ISceneNode parent, IMaterialHandle style)
        {
            TexturedQuad.Create(style.Material, ZQ.AB, null, "Infinity", UG.CB(new UG(493f, 102f)), null, 30f, parent, 1f, default(PivotPoint), 1f);
        }

        public void DB()
        {
        }
    }
}
