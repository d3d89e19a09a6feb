/*
 * Integer difficulty, with RecordZoneHit returning an int.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public interface IDifficultyController
    {
        int Difficulty { get; }

        int RecordZoneHit();
    }
}
