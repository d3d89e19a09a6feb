/*
 * Table side with explicit values: Left 0, Right 1, Any 2.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public enum Side
    {
        Left=0, Right=1, Any=2
    }
}
