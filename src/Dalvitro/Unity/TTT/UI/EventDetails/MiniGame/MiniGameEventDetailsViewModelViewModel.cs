/*
 * Maps a MiniGameEventModel to its details view model. MapFrom packs the arena name, session coach
 * and session details into a child view model. The constructor sets the translated mini-game
 * title, its position and a MiniGameEventDetailsChildView. MapFromOnto then fills the base fields
 * from the same model, and the ticker text is copied last.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.EventDetails.MiniGame
{
	public class MiniGameEventDetailsViewModelViewModel : EventDetailsViewModel {

        public static MiniGameEventDetailsViewModelViewModel MapFrom(MiniGameEventModel model, IEventDetailsTranslations translations) {
			var viewModel = new MiniGameEventDetailsViewModelViewModel (new MiniGameEventDetailsChildViewModel () {
				Arena = ArenaData.ForArena (model.Arena).Name,
				SessionCoach = model.SessionCoach,
				SessionDetails = model.SessionDetails,
			}, translations);
			MapFromOnto (model, viewModel);
		    // Set after MapFromOnto. The details view hands this text to the ticker each time it
		    // is displayed.
		    viewModel.ArcadeTickerText = model.ArcadeTickerText;
			return viewModel;
		}

		public MiniGameEventDetailsViewModelViewModel(MiniGameEventDetailsChildViewModel detail, IEventDetailsTranslations translations) {
			EventTypeTitle = translations.MiniGame.Text;
			EventTypeTitlePosition = (Point)new SPoint (208.0f, 105.0f);
			ChildView = new MiniGameEventDetailsChildView (detail, translations);
		}
	}
}
