/*
 * Renders a final score such as "2 - 1" as one large silver label. The two numbers are read from
 * each player's score card at construction and kept for rendering.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.EventSpecificResults
{
	public class WonResult: IEventSpecificResult
	{
		public static WonResult Create(byte bestOf, IMatchPlayer player1, IMatchPlayer player2)
		{
			return new WonResult(bestOf, player1, player2);
		}

		private WonResult(byte bestOf, IMatchPlayer player1, IMatchPlayer player2)
		{
			// A best-of-1 match shows points won, and any other bestOf shows games won. For
			// example, bestOf 3 with games won of 2 and 1 renders "2 - 1".
			if (bestOf == 1)
			{
				p1 = player1.ScoreCard.PointsWon;
				p2 = player2.ScoreCard.PointsWon;
				return;
			}

			p1 = player1.ScoreCard.GamesWon;
			p2 = player2.ScoreCard.GamesWon;
		}

		public void RenderTo(IInstance parent)
		{
			var text = "{0} - {1}".Fill(p1, p2);

			// Overflow is Visible rather than Wrapped, so the score is not broken over lines at
			// font size 100.
			Label.Create(text, text, Styles.TitleSilver, null,
			             textAnchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible,
			             width: 300, fontSize: 100, zindex: 2 + Label.AddZIndexDebugValue(.1f),
			             strokeSize: 4,
			             parent: parent, position: new SPoint(192, 70));
		}

		public void Dispose()
		{
		}

		private readonly byte p1;
		private readonly byte p2;
	}
}
