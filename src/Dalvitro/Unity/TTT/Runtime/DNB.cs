/*
 * A CD subclass with no members of its own beyond a parameterless constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DNB : CD
    {
        public DNB()
        {
        }
    }
}
