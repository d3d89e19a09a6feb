using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using UnityEngine;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.UI.TrophiesWon
{
/// <summary>
/// Contains all information required to view many details about the trophies won via
/// <c>ITrophiesWon</c> and others in the the <c>View</c> chain. Row details of
/// individual trophies can be accessed via <c>Rows</c>.
/// </summary>
/// <seealso cref="ITrophiesWon"/>
public class TrophiesWonViewModel
{
	/// <summary>
	/// Only the first six trophies get rows, but reputation is summed over every matched id; for
	/// example eight matched trophies worth 10 each give six rows and "+80".
	/// </summary>
	public TrophiesWonViewModel(int[] ids, ITrophiesWonTranslations translations)
	{
		int numRows = ids.Length.Cap(6);
		int rep = 0;
		Rows = ProcessRows(ids, numRows, out rep);
		Reputation = "+" + rep;
		ContinueButtonY = GetContinueY(numRows);
		InstanceY = GetInstanceY(numRows);
		PanelHeight = GetPanelHeight(numRows);
		SummaryY = GetSummaryY(numRows);
		Title = GetTitleText(numRows, translations);
	}

	/// <summary>
	/// Keeps the order of Trophies.GetAll, not of ids. An id with no match gives no entry, and a
	/// duplicate id that matches writes a second entry; the array has exactly ids.Count slots, so
	/// unmatched ids leave room for duplicates and more matches than slots would overflow.
	/// </summary>
	private static IEnumerable<Trophy> FilterTrophies(ICollection<int> ids)
	{
		var filtered = new Trophy[ids.Count];
		int i = 0;

		foreach (Trophy trophy in Models.Trophies.GetAll())
		{
			foreach (int id in ids)
			{
				if (trophy.Id == id)
				{
					filtered[i++] = trophy;
				}
			}
		}

		return filtered.Where(t => t != null);
	}

	/// <summary>
	/// The layout tables are tuned per row count; anything above five, including the six cap, takes
	/// the default, and zero rows also falls to the default.
	/// </summary>
	private static float GetContinueY(int numRows)
	{
		switch (numRows)
		{
		case 1:
			return 209;
		case 2:
			return 248;
		case 3:
			return 279;
		case 4:
			return 317;
		case 5:
			return 371;
		default:
			return 407;
		}
	}

	private static float GetInstanceY(int numRows)
	{
		switch (numRows)
		{
		case 1:
			return 130;
		case 2:
			return 100;
		case 3:
			return 90;
		case 4:
			return 80;
		case 5:
			return 70;
		default:
			return 30;
		}
	}

	private static int GetPanelHeight(int numRows)
	{
		switch (numRows)
		{
		case 1:
			return 9;
		case 2:
			return 10;
		case 3:
			return 11;
		case 4:
			return 12;
		case 5:
			return 14;
		default:
			return 15;
		}
	}

	private static float GetSummaryY(int numRows)
	{
		switch (numRows)
		{
		case 1:
			return 160;
		case 2:
			return 196;
		case 3:
			return 230;
		case 4:
			return 267;
		case 5:
			return 320;
		default:
			return 355;
		}
	}

	private static LocalText GetTitleText(int numRows, ITrophiesWonTranslations trans)
	{
		if (numRows == 1)
		{
			return trans.WonSingleAchievement;
		}
		else
		{
			return trans.WonMultipleAchievements.FillText(numRows);
		}
	}

	/// <summary>
	/// rows has at most rowLength slots, and no more than the trophies that matched, so no slot
	/// stays null.
	/// </summary>
	private static Row[] ProcessRows(int[] ids, int rowLength, out int reputation)
	{
		reputation = 0;

		Trophy[] sorted = SortTrophies(FilterTrophies(ids));
		var rows = new Row[sorted.Length.Cap(rowLength)];

		for (int i = 0; i < sorted.Length; i++)
		{
			Trophy t = sorted[i];
			reputation += t.Reputation;

			if (i < rowLength)
			{
				rows[i] = new Row(t.Colour, t.MainText, t.SubText);
			}
		}

		return rows;
	}

	/// <summary>
	/// Keys are compared as strings; "1" sorts before "0" descending, and colour digits sort
	/// correctly only while every colour value is a single digit.
	/// </summary>
	private static Trophy[] SortTrophies(IEnumerable<Trophy> filtered)
	{
		// Sort won trophies to the top of the collection. Among trophies with the same
		// won state, sort by colour to match that progression
		return filtered.OrderByDescending(r => r.IsWon ? "1" : "0")
					   .ThenBy(r => ((int)r.Colour).ToString()).ToArray();
	}

	public float ContinueButtonY { get; private set; }
	public float InstanceY { get; private set; }

	public int PanelHeight { get; private set; }

	public string Reputation { get; private set; }

	public Row[] Rows { get; private set; }
	public float SummaryY { get; private set; }

	public LocalText Title { get; private set; }

	/// <summary>
	/// The combined information required to display a row (i.e. a specific
	/// <c>Trophy</c>) in the <c>TrophiesWonView</c>.
	/// </summary>
	public class Row
	{
		private readonly TrophyColours colour;

		public Row(TrophyColours colour, string mainText, string subText)
		{
			this.colour = colour;
			this.MainText = mainText;
			this.SubText = subText;
		}

		/// <summary>
		/// Unknown colours fall back to the bronze icon.
		/// </summary>
		public Rect IconUvs
		{
			get
			{
				switch (colour)
				{
				case TrophyColours.Bronze:
					return TrophiesAtlas.BronzeOn.Rect;
				case TrophyColours.Silver:
					return TrophiesAtlas.SilverOn.Rect;
				case TrophyColours.Gold:
					return TrophiesAtlas.GoldOn.Rect;
				default:
					return TrophiesAtlas.BronzeOn.Rect;
				}
			}
		}

		public string MainText { get; private set; }

		public string SubText { get; private set; }
	}
}

}
