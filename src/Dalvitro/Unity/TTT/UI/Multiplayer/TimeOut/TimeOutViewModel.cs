/*
 * Holds the data shown on the time-out screen. TimeOutVM bundles the controls setting, the skin
 * tab model and a time-out tab model. TimeOutTabViewModel copies both players' remaining
 * time-outs, games, points and player cards when it is constructed, so later score changes do not
 * appear. SkinId is the exception, because it reads player one each time it is accessed. The
 * nested models derive font size and parenthesis positions from the length of the formatted score
 * text.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Scenes.Match.ViewModels;
using Dalvitro.Unity.TTT.UI.BatSkinSelector.Tab;
using Dalvitro.Unity.TTT.UI.Temp;

using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut
{
	public class TimeOutVM
	{
		public TimeOutVM(TimeOutTabViewModel timeOut, PauseViewModel.ControlsType controls, SkinTabViewModel skin)
		{
			TimeOut = timeOut;
			Controls = controls;
			Skin = skin;
		}

        public PauseViewModel.ControlsType Controls { get; private set; }

        public SkinTabViewModel Skin { get; private set; }

        public TimeOutTabViewModel TimeOut { get; private set; }
	}

    public class TimeOutTabViewModel
    {
        public TimeOutTabViewModel(IMatchPlayer1 p1, IMatchPlayer2 p2)
        {
            Player1 = p1;
            // Counts are stored as strings once, here, rather than read when displayed.
            P1RemainingTimeOuts = p1.TimeOutsRemaining.ToString();
            P2RemainingTimeOuts = p2.TimeOutsRemaining.ToString();
            Games = new GamesModel(p1.ScoreCard.GamesWon, p2.ScoreCard.GamesWon);
            Points = new PointsModel(p1.ScoreCard.PointsWon, p2.ScoreCard.PointsWon);
            P1PlayerCard = PlayerCardData.From(p1);
            P2PlayerCard = PlayerCardData.From(p2);
        }

        public GamesModel Games { get; private set; }

        public string P1RemainingTimeOuts { get; private set; }

        public string P2RemainingTimeOuts { get; private set; }

        public IMatchPlayer1 Player1 { get; private set; }

        public PointsModel Points { get; private set; }

        public ushort SkinId { get { return Player1.SkinId; } }

        public PlayerCardData P1PlayerCard { get; private set; }

        public PlayerCardData P2PlayerCard { get; private set; }

        /// <summary>
        /// Cards are compared by their PlayerCard value.
        /// </summary>
        public void AnimateMiletix(IKuto kuto1, IKuto kuto2)
        {
            if (P1PlayerCard.PlayerCard == P2PlayerCard.PlayerCard)
            {
                // Range(0, 2) with integers returns 0 or 1. One of the two kutos, chosen with even
                // odds, gets IdleWithOffset and the other gets plain Idle.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    kuto1.IdleWithOffset();
                    kuto2.Idle();
                }
                else
                {
                    kuto1.Idle();
                    kuto2.IdleWithOffset();
                }
            }
            else
            {
                // Different cards both get plain Idle.
                kuto1.Idle();
                kuto2.Idle();
            }
        }

        public class GamesModel
        {
            public GamesModel(int p1, int p2)
            {
                Text = "{0} - {1}".Fill(p1, p2);
                FontSize = 48;
                // The case is chosen by text length. For example, "3 - 4" has 5 characters and
                // takes the default case, "10 - 4" has 6, "10 - 12" has 7, and "100 - 12" has 8
                // and falls back to the default positions. Only the x values change; y stays 156
                // throughout.
                switch (Text.Length)
                {
                    case 6:
                        LeftParenthesisPos = new SPoint(129, 156);
                        RightParenthesisPos = new SPoint(219, 156);
                        break;
                    case 7:
                        LeftParenthesisPos = new SPoint(120, 156);
                        RightParenthesisPos = new SPoint(226, 156);
                        break;
                    default:
                        LeftParenthesisPos = new SPoint(138, 156);
                        RightParenthesisPos = new SPoint(226, 156);
                        break;
                }
            }

            public int FontSize { get; private set; }

            public SPoint LeftParenthesisPos { get; private set; }

            public SPoint RightParenthesisPos { get; private set; }

            public string Text { get; private set; }
        }

        public class PointsModel
        {
            public PointsModel(int p1, int p2)
            {
                Text = "{0} - {1}".Fill(p1, p2);
                // With the " - " separator in the template, even "0 - 0" is 5 characters. That
                // length is greater than 2, so it takes the 77 size.
                FontSize = Text.Length > 2 ? 77 : 102;
            }

            public int FontSize { get; private set; }

            public string Text { get; private set; }
        }
    }
}
