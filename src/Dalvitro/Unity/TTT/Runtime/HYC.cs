/*
 * Any is 0, so an unset HYC reads as Any.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public enum HYC {
        Any,
        Centre,
        Left,
        Right
    }
}
