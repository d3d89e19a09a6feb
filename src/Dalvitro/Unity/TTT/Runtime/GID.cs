/*
 * Parameterless void delegate with the same shape as EKD, but the two are not interchangeable.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public delegate void GID();
}
