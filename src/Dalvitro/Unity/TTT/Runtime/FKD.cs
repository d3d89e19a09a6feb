/*
 * Void delegate receiving a single PFD player argument.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public delegate void FKD(PFD player);
}
