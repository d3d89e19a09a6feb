/*
 * Lays out the throwdown rows of the event details panel. It adds a subtitle that joins the
 * translated challenger label with the challenger name. It then adds arena and challenge labels,
 * with their values starting at one x past the wider label, at (SY)255 and (SY)268.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.EventDetails.Throwdown
{
	public class ThrowdownEventDetailsChildView : IEventDetailsChildView
	{
		readonly ThrowdownEventDetailsChildViewModel model;
		readonly IEventDetailsTranslations translations;

		public ThrowdownEventDetailsChildView(
			ThrowdownEventDetailsChildViewModel model,
			IEventDetailsTranslations translations
		) {
			this.model = model;
			this.translations = translations;
		}

		/// <summary>
		/// The labels come before the values because their widths fix the value column.
		/// </summary>
		public void Create(IInstance parent, Material material)
		{
			EventDetailsContent.CreateSubTitle("{0} {1}".Fill(translations.Challenger.Text, model.Challenger), parent);

			var arenaLabel = EventDetailsContent.CreateArenaSubLabel(translations.ArenaTitle.Text, parent);
			var challengeLabel = EventDetailsContent.CreateChallengeSubLabel(translations.Challenge.Text, parent);

			var posX = GetPosX (arenaLabel, challengeLabel);
			EventDetailsContent.CreateArenaSubValue(model.Arena, parent, new Point(posX, (float)(SY)255f));
			EventDetailsContent.CreateChallengeSubValue(model.Challenge, parent, new Point(posX, (float)(SY)268f));
		}

		/// <summary>
		/// Only the arena label's LocalX is read. Example: LocalX 10 with widths 90 and 60 gives 10
		/// + 90 + the (SX)20 gap.
		/// </summary>
		static float GetPosX(Label arena, Label challenge) {
			var labelWidth = Math.Max (arena.Size.Width, challenge.Size.Width);
			return arena.LocalX + labelWidth + (float)(SX)20.0f;
		}
	}
}
