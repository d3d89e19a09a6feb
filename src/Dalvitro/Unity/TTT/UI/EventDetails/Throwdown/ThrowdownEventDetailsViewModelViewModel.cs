/*
 * Maps a ThrowdownEventModel to its details view model. The arena and challenger are looked up to
 * names and the challenge is copied into a child view model. The constructor sets the translated
 * throwdown title, its position and a ThrowdownEventDetailsChildView. MapFromOnto then fills the
 * base fields.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.EventDetails.Throwdown
{
	public class ThrowdownEventDetailsViewModelViewModel : EventDetailsViewModel {

		public static ThrowdownEventDetailsViewModelViewModel MapFrom(ThrowdownEventModel model, IEventDetailsTranslations translations) {
			var viewModel = new ThrowdownEventDetailsViewModelViewModel (new ThrowdownEventDetailsChildViewModel () {
				Arena = ArenaData.ForArena (model.Arena).Name,
				Challenger = CpuPlayerData.GetForIndex (model.Challenger).FullName,
				Challenge = model.Challenge,
			}, translations);
			MapFromOnto (model, viewModel);
			return viewModel;
		}

		public ThrowdownEventDetailsViewModelViewModel(ThrowdownEventDetailsChildViewModel detail, IEventDetailsTranslations translations) {
			EventTypeTitle = translations.Throwdown.Text;
			EventTypeTitlePosition = (Point) new SPoint(204.0f, 105.0f);
			ChildView = new ThrowdownEventDetailsChildView (detail, translations);
		}
	}
}
