/*
 * Holds the display state of one ad-watch sticker, fixed at construction.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career
{
    public class AdWatchStickerViewModel
    {
        public AdWatchStickerViewModel(int id, int reputationAvailable, bool available)
        {
            Available = available;
            Id = id;
            // N0 gives group separators and no decimals, so 12500 shows as "12,500" under en-US.
            ReputationAvailable = reputationAvailable.ToString("N0");
        }

        public bool Available { get; }
        public int Id { get; }
        public string ReputationAvailable { get; }
    }
}
