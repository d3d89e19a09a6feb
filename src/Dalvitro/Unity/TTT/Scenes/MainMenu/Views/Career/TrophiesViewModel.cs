/*
 * Turns the trophy model into display rows for the trophies list, with won trophies first and then
 * ordered by colour. Each row carries its icon region, its text and a text fade for unwon
 * trophies. The counts of won and remaining trophies are kept as strings for the status labels.
 */
using System;
using System.Linq;
using Dalvitro.Unity.Ui.Orthographic.List;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career.TrophiesList;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
	public class TrophiesViewModel
	{
		#region Public nested types

		public class Row
		{
			#region Constructor

			public Row(TrophyColours colour, string mainText, string subText, bool won)
			{
				this.colour = colour;

				MainText = mainText;
				SubText = subText;
				Won = won;
				ContentType = typeof(TrophyRowViewContent);
			}

			#endregion

			#region Private instance vars

			private readonly TrophyColours colour;

			#endregion

			#region Properties

			public Type ContentType { get; private set; }

			public UnityEngine.Rect IconUvs
			{
				get
				{
					// Picks the on or off atlas region for the colour; any other colour falls back
					// to bronze off, whatever the value of Won.
					switch (colour)
					{
						case TrophyColours.Bronze: return Won ? Atlases.TrophiesAtlas.BronzeOn.Rect : Atlases.TrophiesAtlas.BronzeOff.Rect;
						case TrophyColours.Silver: return Won ? Atlases.TrophiesAtlas.SilverOn.Rect : Atlases.TrophiesAtlas.SilverOff.Rect;
						case TrophyColours.Gold: return Won ? Atlases.TrophiesAtlas.GoldOn.Rect : Atlases.TrophiesAtlas.GoldOff.Rect;
						default: return Atlases.TrophiesAtlas.BronzeOff.Rect;
					}
				}
			}

			public string MainText { get; set; }
			public string SubText { get; set; }
			/// <summary>
			/// Unwon rows draw their text at 40% opacity.
			/// </summary>
			public float TextAlpha => Won ? 1.0f : 0.4f;
			public bool Won { get; set; }

			#endregion

			#region Instance methods

			public void UpdateContentIfPossible(int dataIndex, IScrollingRowViewContent content)
			{
				// Content of any other type is left untouched.
				if (!(content is TrophyRowViewContent trophyRowViewContent)) return;

				trophyRowViewContent.SetData(dataIndex, this);
			}

			#endregion
		}

		#endregion

		#region Properties

		public Row[] Rows { get; private set; }
		public string TrophiesRemaining { get; private set; }
		public string TrophiesWon { get; private set; }

		#endregion

		public TrophiesViewModel()
		{
			// Sized to Trophies.Total; each trophy from GetAll fills the next slot.
			Rows = new Row[Dalvitro.Unity.TTT.Models.Trophies.Total];

			var index = 0;

			foreach (var trophy in Dalvitro.Unity.TTT.Models.Trophies.GetAll()
				.OrderByDescending(r => r.IsWon ? "1" : "0")
				.ThenBy(r => ((int)r.Colour).ToString()))
			{
				Rows[index++] = new Row(trophy.Colour, trophy.MainText, trophy.SubText, trophy.IsWon);
			}
			TrophiesWon = Dalvitro.Unity.TTT.Models.Trophies.Won.ToString();
			TrophiesRemaining = Dalvitro.Unity.TTT.Models.Trophies.Remaining.ToString();
		}
	}
}
