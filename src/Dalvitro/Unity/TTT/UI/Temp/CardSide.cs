/*
 * Three card sides, with None as the default zero value.
 */
namespace Dalvitro.Unity.TTT.UI.Temp
{
    public enum CardSide
    {
        None,
        Left,
        Right
    }
}
