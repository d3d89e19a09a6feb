/*
 * An immutable bundle of the values a career event starts from: the minimum and maximum
 * thresholds, the id of the last unlocked event, and the reputation.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
    public class StartingDetails
    {
        /// <summary>
        /// Arguments are stored as given, with no checks on their ranges or their order.
        /// </summary>
        public StartingDetails(int minThreshold, int maxThreshold, int lastUnlockedEventId, int reputation)
        {
            LastUnlockedEventId = lastUnlockedEventId;
            MinThreshold = minThreshold;
            MaxThreshold = maxThreshold;
            Reputation = reputation;
        }

        public int LastUnlockedEventId { get; private set; }
        public int MaxThreshold { get; private set; }
        public int MinThreshold { get; private set; }
        public int Reputation { get; private set; }
    }
}
