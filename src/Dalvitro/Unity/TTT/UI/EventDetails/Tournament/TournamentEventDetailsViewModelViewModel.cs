/*
 * Maps a TournamentEventModel to its details view model. The arena name, event type, game style
 * and special guest go into a child view model. The constructor sets the translated tournament
 * title, its position and a TournamentEventDetailsChildView. MapFromOnto then fills the base
 * fields from the same model.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.EventDetails.Tournament
{
	public class TournamentEventDetailsViewModelViewModel : EventDetailsViewModel {

		public static TournamentEventDetailsViewModelViewModel MapFrom(TournamentEventModel model, IEventDetailsTranslations translations) {
			var viewModel = new TournamentEventDetailsViewModelViewModel (new TournamentEventDetailsChildViewModel () {
				Arena = ArenaData.ForArena (model.Arena).Name,
				EventType = model.EventType,
				GameStyle = model.GameStyle,
				SpecialGuest = model.SpecialGuest
			}, translations);
			MapFromOnto (model, viewModel);
			return viewModel;
		}

		public TournamentEventDetailsViewModelViewModel(TournamentEventDetailsChildViewModel detail, IEventDetailsTranslations translations) {
			EventTypeTitle = translations.Tournament.Text;
			// Same title position as the throwdown details; the mini-game title sits at x 208
			// instead.
			EventTypeTitlePosition = (Point) new SPoint(204.0f, 105.0f);
			ChildView = new TournamentEventDetailsChildView (detail, translations);
		}
	}
}
