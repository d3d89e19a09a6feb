/*
 * Host state reached through JNF.OB; it overrides nothing, so AJF's defaults apply.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class EOF : AJF
    {
        public EOF(JNF owner) : base(owner)
        {
        }
    }
}
