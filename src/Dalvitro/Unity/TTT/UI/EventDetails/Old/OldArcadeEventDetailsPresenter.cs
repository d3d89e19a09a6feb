/*
 * Drives the arcade event details screen. The constructor hooks the back button and picks a view
 * model by event type. Display tracks the screen, fades the back button, opens a modal fade and
 * enables input. The back path undoes that and slides the view out, while the select path hands a
 * controller to the match level. The view sets View on this presenter in its own constructor, and
 * fadeToken is set only in Display, so going back relies on Display having run.
 */
using System;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using static Dalvitro.Unity.TTT.Assets.Models.MainMenu.Arcade;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.EventDetails.Old
{
	public class OldArcadeEventDetailsPresenter : Presenter<IOldArcadeEventDetailsPresentable> {
		readonly IBackButton backButton;
		readonly EventModel model;

		readonly Action returnToParent;
		ICareerEventController eventController;
		Fade.IModalToken fadeToken;

		/// <summary>
		/// Stays null for any model that is neither a MiniGameEventModel nor a TrainingEventModel.
		/// </summary>
		public EventDetailsViewModel CurrentVM { get; private set; }

		public OldArcadeEventDetailsPresenter (Action returnToParent, IBackButton backButton, EventModel model, IEventDetailsTranslations translations) : base (false)
		{
			this.returnToParent = returnToParent;
			this.backButton = backButton;
			this.model = model;

			// Registered at construction, so the button responds before Display runs. Both the
			// back handler and Dispose remove it again.
			backButton.SetClickListener(OnBackButtonClicked);

		    if (model is MiniGameEventModel)
		    {
		        CurrentVM = TTT.UI.EventDetails.MiniGame.MiniGameEventDetailsViewModelViewModel.MapFrom((MiniGameEventModel)model, translations);
		    }
            else if (model is TrainingEventModel)
		    {
		        CurrentVM = TTT.UI.EventDetails.Training.TrainingEventDetailsViewModelViewModel.MapFrom((TrainingEventModel)model, translations);
            }
		}

        public void Display ()
        {
			Analytics.Track.Screen("Arcade Event Details: " + model.Name);
			backButton.FadeInOut (0.35f, 0.35f, 0.3f);
			fadeToken = Fade.GoModal (0.0f, 0.4f, 0.8f);
			EnableInput ();
        }

        public void Dispose ()
        {
			if(backButton != null)
				backButton.EnsureListenerIsnt(OnBackButtonClicked);

            View.DisposeIfNotNull();
        }

		/// <summary>
		/// Hands input from the world layer detector to the Context input; OnBackButtonClicked
		/// reverses both steps.
		/// </summary>
		static void EnableInput ()
		{
			InputDispatcher.Instance.DisableWorldLayerDetector ();
			Context.Input.Enable ();
		}

		void OnBackButtonClicked ()
		{
			Context.Input.Disable ();
			InputDispatcher.Instance.EnableWorldLayerDetector ();

	        // Cleared before the fade and slide-out, so further clicks during the exit do nothing.
	        backButton.ClearClickListener();
            fadeToken.FadeOutAndDispose (0.3f, 0.4f);

            // returnToParent runs only when the view's slide-out completes.
            View.AnimateOut (returnToParent);
		}

		void OnSelect ()
		{
			// Input is disabled first so nothing else fires while the controller is made. It is
			// turned back on only when no controller can be created.
			Context.Input.Disable ();

			eventController = model.CreateArcadeEventController ();

			if (eventController == null) {
				Context.Input.Enable ();
				return;
			}

			// The current event and the arcade accessor have to be set before the level switch,
			// because the match level reads them.
			EventContext.CurrentEvent = eventController;
			EventContext.DirectAccessor = new ArcadeDirectAccess ();

			SwitchLevel.To(Dalvitro.Unity.TTT.Levels.Match, null, 1.1f);
		}

		public void OnRequestedSelect()
		{
			OnSelect ();
		}
	}
}
