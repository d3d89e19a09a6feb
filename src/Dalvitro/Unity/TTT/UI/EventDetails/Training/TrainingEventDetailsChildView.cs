/*
 * Adds the training-specific rows to the ticket: a coach subtitle, then the arena and session
 * details captions with their values. The values are lined up in one column to the right of
 * whichever caption is wider.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.TTT.UI.EventDetails.Arcade;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.EventDetails.Training
{
	public class TrainingEventDetailsChildView : IEventDetailsChildView
	{
		private readonly TrainingEventDetailsChildViewModel model;
		private readonly IEventDetailsTranslations translations;

		public TrainingEventDetailsChildView( TrainingEventDetailsChildViewModel model, IEventDetailsTranslations translations )
		{
			this.model = model;
			this.translations = translations;
		}

		public void Create( IInstance parent, Material material )
		{
	        EventDetailsContent.CreateSubTitle(
				"{0} {1}".Fill( translations.SessionCoach.Text, model.SessionCoach ), 
				parent );
	        
	        var textArena = EventDetailsContent.CreateArenaSubLabel(
	            translations.ArenaTitle.Text,
	            parent);
	        
	        var textSessionDetails = EventDetailsContent.CreateSessionDetailsSubLabel(
	            translations.SessionDetails.Text,
	            parent);
	        
	        // Both captions must be created first, because the value column depends on their
	        // measured widths.
	        var posX = GetPosX(textArena, textSessionDetails);
	        
	        EventDetailsContent.CreateArenaSubValue(
	            model.Arena,
	            parent,
	            new Point( posX, ( float ) ( SY ) 255 ) );
	        
	        EventDetailsContent.CreateSessionDetailsSubValue(
	            model.SessionDetails,
	            parent,
	            new Point( posX, ( float ) ( SY ) 265 ) );
		}

		/// <summary>
		/// Uses the arena caption's LocalX for both rows, so the two captions are expected to share
		/// one left edge. For example, with the arena caption at 40 and widths of 120 and 150, the
		/// result is 40 + 150 plus the 20 gap.
		/// </summary>
		private static float GetPosX( Label arena, Label sessionDetails )
		{
			var max = System.Math.Max( arena.Size.Width, sessionDetails.Size.Width );
			
			return arena.LocalX + max + ( float ) ( SX ) 20;
		}
	}
}
