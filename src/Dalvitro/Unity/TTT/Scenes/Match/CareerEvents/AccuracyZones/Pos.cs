/*
 * Position choices Min, Max, Mid, Ran and RMX, valued 0 to 4.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public enum Pos
    {
        Min, Max, Mid, Ran, RMX
    }
}
