/*
 * Lays out the mini-game rows of the event details panel under the given parent. It first adds a
 * subtitle that joins the translated session-coach label with the coach name. It then adds arena
 * and session-details labels, with their values in one column so both rows line up.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.EventDetails.MiniGame
{
	public class MiniGameEventDetailsChildView : IEventDetailsChildView
	{
		readonly MiniGameEventDetailsChildViewModel model;
		readonly IEventDetailsTranslations translations;

		public MiniGameEventDetailsChildView(
			MiniGameEventDetailsChildViewModel model,
			IEventDetailsTranslations translations
		)
		{
			this.model = model;
			this.translations = translations;
		}

		/// <summary>
		/// The labels are made before the values because GetPosX measures their widths to place the
		/// value column. The values sit at (SY)255 and (SY)265.
		/// </summary>
		public void Create(IInstance parent, Material material) {
			EventDetailsContent.CreateSubTitle("{0} {1}".Fill(translations.SessionCoach.Text, model.SessionCoach), parent);

			var arenaLabel = EventDetailsContent.CreateArenaSubLabel(translations.ArenaTitle.Text, parent);
			var sessionDetailsLabel = EventDetailsContent.CreateSessionDetailsSubLabel(translations.SessionDetails.Text, parent);

			var posX = GetPosX (arenaLabel, sessionDetailsLabel);
			EventDetailsContent.CreateArenaSubValue(model.Arena, parent, new Point(posX, (float)(SY)255f));
			EventDetailsContent.CreateSessionDetailsSubValue(model.SessionDetails, parent, new Point(posX, (float)(SY)265f));
		}

		/// <summary>
		/// Returns the x just past the wider label plus an (SX)20 gap, read from the arena label's
		/// LocalX only, so both labels are taken to start there. Example: LocalX 10 with widths 80
		/// and 120 gives 10 + 120 + the gap.
		/// </summary>
		static float GetPosX(Label arena, Label sessionDetails) {
			var labelWidth = Math.Max (arena.Size.Width, sessionDetails.Size.Width);
			return arena.LocalX + labelWidth + (float)(SX)20.0f;
		}
	}
}
