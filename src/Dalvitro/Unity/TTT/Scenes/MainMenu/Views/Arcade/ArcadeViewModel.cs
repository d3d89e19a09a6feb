/*
 * Builds the arcade screen's fixed table of twelve mini-game events, each with a lock state and a
 * sticker folder path, plus the ticker message that depends on those locks. The constructor builds
 * every EventModel against one maxEventId and then scans once for a locked entry. TickerText reads
 * only that cached flag, and Events is set only in the constructor, so the lock state is fixed for
 * the model's lifetime.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Arcade
{
    using global::Dalvitro.Unity.Extensions;
    using global::Dalvitro.Unity.TTT.Interfaces;

    public class ArcadeViewModel
    {
        private readonly bool hasLockedEvents;

        public ArcadeViewModel(int maxEventId)
        {
            // Entries come in Lower/Upper pairs for each stand, with two stands per level. The ids
            // are not in table order. All ids lie between 0 and 25, so a maxEventId of 25 or more
            // unlocks everything and a negative one locks everything.
            Events = new[]
            {
                new EventModel(0, 1, "Lower", 2, maxEventId),
                new EventModel(0, 1, "Upper", 7, maxEventId),

                new EventModel(0, 2, "Lower", 0, maxEventId),
                new EventModel(0, 2, "Upper", 4, maxEventId),

                new EventModel(1, 3, "Lower", 11, maxEventId),
                new EventModel(1, 3, "Upper", 16, maxEventId),

                new EventModel(1, 4, "Lower", 13, maxEventId),
                new EventModel(1, 4, "Upper", 9, maxEventId),

                new EventModel(2, 5, "Lower", 25, maxEventId),
                new EventModel(2, 5, "Upper", 20, maxEventId),

                new EventModel(2, 6, "Lower", 18, maxEventId),
                new EventModel(2, 6, "Upper", 22, maxEventId)
            };

            hasLockedEvents = false;
            foreach (var eventModel in Events)
            {
                if (eventModel.Locked)
                {
                    hasLockedEvents = true;
                    break;
                }
            }
        }

        public EventModel[] Events { get; private set; }

        public string TickerText
        {
            get
            {
                if (hasLockedEvents)
                {
                    return TempTranslationsProvider.Get("ArcadeView.EarnRInCareerToUnlockAllTheMiniGames");
                }
                return TempTranslationsProvider.Get("ArcadeView.CongratulationsYouveUnlockedAllTheMiniGames");
            }
        }

        public struct EventModel
        {
            public EventModel(int level, int stand, string position, int id, int maxEventId)
                : this()
            {
                this.Id = id;
                // An event is open when its id is at most maxEventId: with 11, ids 0, 2, 4, 7, 9
                // and 11 open and 13 through 25 stay locked.
                this.Locked = id > maxEventId;
                // The D3 format pads the stand to three digits, so stand 4 becomes "004".
                StickerPath = GetPathToSticker(level, stand.ToString("D3"), position);
            }

            public int Id { get; private set; }
            public bool Locked { get; private set; }
            public string StickerPath { get; private set; }

            private static string GetPathToSticker(int level, string stand, string position)
            {
                string starType;
                // Level 0 maps to oneStar and level 1 to twoStar; any other value, negatives
                // included, falls through to threeStar.
                if (level == 0)
                {
                    starType = "oneStar";
                }
                else if (level == 1)
                {
                    starType = "twoStar";
                }
                else
                {
                    starType = "threeStar";
                }
                return "{0}/stand_{1}/stem{2}_stand_{1}/".Fill(starType, stand, position);
            }
        }
    }
}
