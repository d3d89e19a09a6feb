/*
 * Lays out the tournament rows of the event details panel. It adds a subtitle that joins the
 * special-guest label with the guest's name. It then adds arena, event type and game style labels,
 * with their values in one column whose x comes from the widest of the three labels.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.UI.EventDetails.Tournament
{
	public class TournamentEventDetailsChildView : IEventDetailsChildView
	{
		readonly TournamentEventDetailsChildViewModel model;
		readonly IEventDetailsTranslations translations;

		public TournamentEventDetailsChildView(
			TournamentEventDetailsChildViewModel model,
			IEventDetailsTranslations translations
		) {
			this.model = model;
			this.translations = translations;
		}

		public void Create(IInstance parent, Material material)
		{
			EventDetailsContent.CreateSubTitle("{0} {1}".Fill(translations.SpecialGuest.Text, model.SpecialGuest), parent);

			var arenaLabel = EventDetailsContent.CreateArenaSubLabel(translations.ArenaTitle.Text, parent);
			var eventTypeLabel = EventDetailsContent.CreateEventTypeSubLabel(translations.EventType.Text, parent);
			var gameStyleLabel = EventDetailsContent.CreateGameStyleSubLabel(translations.GameStyle.Text, parent);

			// All three labels must exist first, since their widths set the shared x.
			var posX = GetPosX (arenaLabel, eventTypeLabel, gameStyleLabel);
			EventDetailsContent.CreateArenaSubValue(model.Arena, parent, new Point(posX, (float)(SY)255f));
			// Only x is passed here, so the event type value's y is chosen inside
			// CreateEventTypeSubValue. The arena and game style rows get explicit y values of
			// (SY)255 and (SY)296.
			EventDetailsContent.CreateEventTypeSubValue(model.EventType, parent, posX);
			EventDetailsContent.CreateGameStyleSubValue(model.GameStyle, parent, new Point(posX, (float)(SY)296f));
		}

		/// <summary>
		/// Takes the widest of the three widths plus the (SX)20 gap, from the arena label's LocalX.
		/// Widths 70, 110 and 95 give LocalX + 110 + the gap.
		/// </summary>
		static float GetPosX(Label arena, Label eventType, Label gameStyle) {
			var labelWidth = Math.Max (Math.Max (arena.Size.Width, eventType.Size.Width), gameStyle.Size.Width);
			return arena.LocalX + labelWidth + (float)(SX)20.0f;
		}
	}
}
