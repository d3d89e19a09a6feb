/*
 * Parameterless void delegate; GID has the same shape but is a distinct type.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public delegate void EKD();
}
