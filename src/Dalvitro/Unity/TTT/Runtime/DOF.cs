/*
 * Host state reached through JNF.MB; it overrides nothing, so AJF's defaults apply.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DOF : AJF
    {
        public DOF(JNF owner) : base(owner)
        {
        }
    }
}
