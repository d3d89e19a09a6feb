/*
 * Declares PivotPoint, an enum with nine members, AB through IB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public enum PivotPoint
    {
        AB,
        BB,
        CB,
        DB,
        EB,
        FB,
        GB,
        HB,
        IB
    }
}
