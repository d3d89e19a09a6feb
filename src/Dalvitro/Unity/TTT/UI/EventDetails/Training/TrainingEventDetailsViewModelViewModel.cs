/*
 * Builds the training view model: looks up the arena's display name, wraps the coach, arena and
 * session details in a child model, and constructs the view model. It then copies the shared event
 * fields and the ticker text.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.UI.EventDetails.Arcade;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.EventDetails.Training
{
	public class TrainingEventDetailsViewModelViewModel : EventDetailsViewModel
	{
		public static TrainingEventDetailsViewModelViewModel MapFrom( TrainingEventModel model, IEventDetailsTranslations translations )
		{
			var arena = ArenaData.ForArena( model.Arena );

			var detail = new TrainingEventDetailsChildViewModel
			{
				Arena = arena.Name,
				SessionCoach = model.SessionCoach,
				SessionDetails = model.SessionDetails
			};

			var viewModel = new TrainingEventDetailsViewModelViewModel( detail, translations );

			// Runs after the constructor, which sets only the type title, its position and the
			// child view; this call fills in the shared fields.
			MapFromOnto( model, viewModel );

			viewModel.ArcadeTickerText = model.ArcadeTickerText;

			return viewModel;
		}

		/// <summary>
		/// Private, so MapFrom is the only way to create an instance.
		/// </summary>
		private TrainingEventDetailsViewModelViewModel( TrainingEventDetailsChildViewModel detail,
			IEventDetailsTranslations translations )
		{
			EventTypeTitle = translations.Training.Text;
			EventTypeTitlePosition = new SPoint( 204, 105 );
			ChildView = new TrainingEventDetailsChildView( detail, translations );
		}
	}
}
