/*
 * Delegate receiving an FJD ball and the KHD value it collided with.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public delegate void FDD(FJD ball, KHD collidedWith);
}
