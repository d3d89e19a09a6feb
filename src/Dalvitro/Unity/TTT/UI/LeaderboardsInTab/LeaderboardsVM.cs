/*
 * Builds view data for a three-tab leaderboard covering the player's own scores, friends and
 * global players. The constructor ranks each list by score and finds the player's row in it. It
 * then wraps each list in a LeaderboardVM, which formats the scores and places the highlight.
 * TabSelected tracks the chosen tab, swaps the tab sprites and decides whether the board is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Dev;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.Ui.Orthographic;
using UnityEngine;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;

namespace Dalvitro.Unity.TTT.UI.LeaderboardsInTab
{
  public class LeaderboardsVM
  {
    #region Properties

    public string EventTitle { get; private set; }

    public List<IArcadePlayerScore> Friends { get; private set; }

    public LeaderboardVM FriendsLeaderBoard { get; private set; }

    public Sprite FriendsSprite { get; private set; }

    public LeaderboardVM GlobalLeaderBoard { get; private set; }

    public List<IArcadePlayerScore> GlobalPlayers { get; private set; }

    public Sprite GlobalSprite { get; private set; }

    public Sprite MeSprite { get; private set; }

    public LeaderboardVM PlayerLeaderBoard { get; private set; }

    public List<int> Scores { get; private set; }

    public bool ShowLeaderboard { get; private set; }

    #endregion

    #region Methods Of Module

    private static List<int> SortPlayerScores(ICollection<int> playerScores)
    {
      // Sorts highest first and keeps the leading entries, with the count taken from 6.Cap over
      // the collection size. For example, scores {300, 900, 500} give [900, 500, 300].
      return playerScores.OrderByDescending(s => s).ToList().GetRange(0, 6.Cap(playerScores.Count));
    }

    private static List<IArcadePlayerScore> SortPlayerScores(IArcadePlayerScore player,
                                                             ICollection<IArcadePlayerScore> playerScores)
    {
      // Adds the player to the caller's collection before ranking. This changes the passed friends
      // or global collection and lets the player compete for a top spot.
      playerScores.Add(player);
      return playerScores.OrderByDescending(c => c.BestScore).ToList().GetRange(0, 6.Cap(playerScores.Count));
    }
    #endregion

    #region Constructors

    public LeaderboardsVM(string eventTitle, IArcadePlayerScore player, ICollection<IArcadePlayerScore> friends,
                          ICollection<IArcadePlayerScore> globalPlayers, bool showHighligherForPlayer)
    {
      Friends = SortPlayerScores(player, friends);
      GlobalPlayers = SortPlayerScores(player, globalPlayers);
      Scores = SortPlayerScores(player.Scores);

      // FindIndex returns the first match or -1. With Scores [900, 700, 700] and a current score
      // of 700 the result is 1; a score outside the kept entries gives -1, which hides the
      // highlight.
      var myPosition = Scores.FindIndex(value => value == player.CurrentScore);
      // A row matches only when both best score and name agree, so another player with the same
      // score is not taken.
      var friendsPosition = Friends.FindIndex(p => p.BestScore == player.BestScore && p.Name == player.Name);
      var globalPosition = GlobalPlayers.FindIndex(p => p.BestScore == player.BestScore && p.Name == player.Name);

      EventTitle = eventTitle;
      currentTab = Tabs.Me;

      SetSprites();

      PlayerLeaderBoard = new LeaderboardVM(myPosition, Scores, showHighligherForPlayer);
      FriendsLeaderBoard = new LeaderboardVM(friendsPosition, Friends);
      GlobalLeaderBoard = new LeaderboardVM(globalPosition, GlobalPlayers);
    }

    #endregion

    #region Public Methods

    public void TabSelected(Tabs tab)
    {
      // Choosing the tab that is already selected hides the board without changing sprites; any
      // other tab switches and shows it. ShowLeaderboard stays false until the first switch.
      if (currentTab == tab) {
        ShowLeaderboard = false;
        return;
      }

      currentTab = tab;
      SetSprites();
      ShowLeaderboard = true;
    }

    #endregion

    #region Methods

    private void SetSprites()
    {
      switch (currentTab) {
        case Tabs.Friends:
          FriendsSprite = LeaderboardAtlas.FriendsSelected;
          MeSprite = LeaderboardAtlas.MeUnselected;
          GlobalSprite = LeaderboardAtlas.GlobalUnselected;
          break;

        case Tabs.Global:
          GlobalSprite = LeaderboardAtlas.GlobalSelected;
          FriendsSprite = LeaderboardAtlas.FriendsUnselected;
          MeSprite = LeaderboardAtlas.MeUnselected;
          break;

        default:
          MeSprite = LeaderboardAtlas.MeSelected;
          FriendsSprite = LeaderboardAtlas.FriendsUnselected;
          GlobalSprite = LeaderboardAtlas.GlobalUnselected;
          break;
      }
    }

    #endregion

    #region Vars

    private Tabs currentTab;

    #endregion
  }

  public class LeaderboardVM
  {
    #region Properties

    public Vector3 HighlighterPosition { get; private set; }

    public bool ShowHighlighter { get; private set; }

    public string GetFormattedOrder(int value)
    {
      return value.ToString();
    }

    public Vector3 GetRowPosition(int value)
    {
      // Rows are 40 units apart starting at 133. Row 2 gets y = 133 + 80 = 213 before the cast.
      return new Vector3((SX)320F, (SY)(133 + (value * 40)), 3F);
    }

    public string GetScore(int index)
    {
      // The index must lie within the formatted list, which has exactly one entry per ranked input
      // item.
      return scores[index];
    }

    #endregion

    private static Vector3 GetHighlighterPosition(int playerIndex)
    {
      // The highlight moves 80 units per row starting from -2, so index 3 gives y = 238.
      return new Vector3(-2, -2 + (playerIndex * 80), 0);
    }

    private void PositionHighlighter(int playerPosition)
    {
      // Any index of 0 or more shows the highlight. -1, the not-found value from FindIndex, hides
      // it and keeps the previous position.
      ShowHighlighter = playerPosition > -1;

      if (playerPosition == -1) {
        return;
      }

      HighlighterPosition = GetHighlighterPosition(playerPosition);
    }
    #region Constructors

    public LeaderboardVM(int playerPosition, IEnumerable<int> scores, bool showHighligher)
    {
      this.scores = new List<string>();
      foreach (var score in scores) {
        // N0 formats with group separators and no decimals under the current culture. For example,
        // 12345 becomes 12,345 in an English culture.
        this.scores.Add(score.ToString("N0"));
      }
      if (showHighligher) {
        PositionHighlighter(playerPosition);
      } else {
        ShowHighlighter = false;
      }
    }

    public LeaderboardVM(int playerPosition, IEnumerable<IArcadePlayerScore> playerScores)
    {
      scores = new List<string>();
      foreach (var score in playerScores) {
        scores.Add(score.BestScore.ToString("N0"));
      }
      PositionHighlighter(playerPosition);
    }

    #endregion

    #region Vars

    private readonly IList<string> scores;

    #endregion
  }
}
