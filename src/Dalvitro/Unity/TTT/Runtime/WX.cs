/*
 * Declares one method that takes an unsigned point value and returns a PointRange.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface WX {
        PointRange CB(uint point);
    }
}
