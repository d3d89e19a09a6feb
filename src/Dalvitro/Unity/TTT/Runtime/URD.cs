/*
 * Extends EV with one further parameterless method, MB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface URD : EV
    {
        void MB();
    }
}
