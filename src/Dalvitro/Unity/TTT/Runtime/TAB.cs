/*
 * Middle step of the chain: DB returns UAB<A>, and its callback defaults to null.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TAB<A> where A : IHF
    {
        UAB<A> DB(float p0, System.Action p1 = null);
    }
}
