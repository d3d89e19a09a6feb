/*
 * Start of a chain: DB returns TAB<A>, while EB returns UAB<A> directly.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface SAB<A> where A : IHF
    {
        TAB<A> DB(JHF p0);

        UAB<A> EB(float p0, System.Action p1);
    }
}
