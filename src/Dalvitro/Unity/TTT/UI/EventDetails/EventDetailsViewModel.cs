/*
 * Holds the display data for the event details view. Concrete subclasses build it through a
 * factory that sets ChildView, EventTypeTitle and its position, and then call MapFromOnto to copy
 * the fields shared by all events.
 */
using System.Text.RegularExpressions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.EventDetails
{
	public abstract class EventDetailsViewModel
	{
		private string eventTitle;
			
		public IEventDetailsChildView ChildView { get; protected set; }

		public string ArcadeTickerText { get; protected set; }

		public bool DisplayBatSelector { get; private set; }

		public string EventTitle
		{
			get => eventTitle;

			private set
			{
				eventTitle = value;

				// The title height is set together with the title. For example, "Spring Open"
				// contains p and g and gets 35, while "Main Event" gets 30.
				if ( Regex.IsMatch( eventTitle, "[gjpqyQ34579]" ) )
				{
					EventTitleHeight = ( float ) ( SY ) 35;
				}
				else
				{
					EventTitleHeight = ( float ) ( SY ) 30;
				}
			}
		}

		public float EventTitleHeight { get; private set; }

		public string EventTypeTitle { get; protected set; }

		public Point EventTypeTitlePosition { get; protected set; }

		public int Id { get; private set; }

		public EventPictureModel Picture { get; private set; }

		public float PictureX { get; private set; }

		public string Reputation { get; private set; }

		protected EventDetailsViewModel()
		{
		}
		
		/// <summary>
		/// Copies the fields common to every event. Reputation is formatted with "N0", so 12345
		/// becomes "12,345" under a culture that groups with commas. Tournament pictures sit at X
		/// 94, all others at 110.
		/// </summary>
		protected static void MapFromOnto( EventModel model, EventDetailsViewModel ed )
		{
			ed.DisplayBatSelector = model.DisplayBatSelector;
			ed.EventTitle = model.Name;
			ed.Id = model.Id;
			ed.Picture = new EventPictureModel( model );
			ed.Reputation = model.AvailableReputation.ToString( "N0" );

			ed.PictureX = model is TournamentEventModel
				? 94
				: 110;
		}
	}
}
