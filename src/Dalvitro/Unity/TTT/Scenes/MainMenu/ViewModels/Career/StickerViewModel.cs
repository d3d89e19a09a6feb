/*
 * Turns one sticker's id, reputation, availability and best finish into a formatted reputation
 * string and display flags for the menu.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career
{
	public class StickerViewModel
	{
		#region Constructors

		public StickerViewModel(int id, int reputation, bool available, int bestFinish)
		{
			Available = available;
			Id = id;
			// N0 adds group separators and drops decimals in the current culture, so 12345 shows
			// as 12,345 under en-US.
			Reputation = reputation.ToString("N0");
			
			DisplayIcon = true;
			// A best finish of 1, 2 or 3 sets exactly one medal flag. Any other value, such as 0,
			// shows the icon with no medal.
			DisplayBronzeMedal = (bestFinish == 3);
			DisplaySilverMedal = (bestFinish == 2);
			DisplayGoldMedal = (bestFinish == 1);
		}

		#endregion

		#region Properties

		public bool Available { get; private set; }
		public bool DisplayBronzeMedal { get; private set; }
		public bool DisplayGoldMedal { get; private set; }
		public bool DisplayIcon { get; private set; }
		public bool DisplaySilverMedal { get; private set; }
		public int Id { get; private set; }
		public string Reputation { get; private set; }

		#endregion
	}
}
