/*
 * Builds the display data for a battleship results screen out of one set of match results. This
 * covers round-by-round indicator colours, score strings and board icons, player names, avatars
 * and background colours, and XP strings with a colour delegate. Both factory methods go through
 * the private constructor, which fills Rounds and Players from the inputs. Each factory then sets
 * IsSelf, Title and Exp. The two factories differ only in how they choose the XP colour and
 * whether PlaceCurrency is set. Dispose hands each part on, but only RoundsInfo releases anything:
 * the textures it loaded.
 */
using System;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ModernBattleshipLayout : IDisposable
    {
        /// <summary>
        /// Default XP colour source used by Create. It is kept as a delegate rather than a Color,
        /// so ExpInfo reads the accent only when GetExpColor is called.
        /// </summary>
        private static readonly Func<Color> Function = () => AccentPalette.DefaultAccent;

        public bool IsSelf { get; private set; }
        public ModernBattleshipLayout.RoundsInfo Rounds { get; private set; }
        public ModernBattleshipLayout.PlayerInfo Players { get; private set; }
        public bool PlaceCurrency { get; private set; }
        public ModernBattleshipLayout.ExpInfo Exp { get; private set; }
        public string Title { get; private set; }

        /// <summary>
        /// Rounds and Players depend only on the inputs. The factories set every other property
        /// afterwards, so the constructor stays private and is reached only through them.
        /// </summary>
        private ModernBattleshipLayout(MatchResultPlayer local, MatchResultPlayer remote, BattleshipMatchResults results)
        {
            Rounds = new ModernBattleshipLayout.RoundsInfo(results);
            Players = new ModernBattleshipLayout.PlayerInfo(local, remote, results);
        }

        /// <summary>
        /// Results view for the local player's game: IsSelf and PlaceCurrency are always true, and
        /// the XP colour comes from Function.
        /// </summary>
        public static ModernBattleshipLayout Create(MatchResultPlayer local, MatchResultPlayer remote, BattleshipMatchResults results)
        {
            var layout = new ModernBattleshipLayout(local, remote, results);
            layout.IsSelf = true;
            layout.PlaceCurrency = true;
            layout.Title = "game results";
            var func = ModernBattleshipLayout.Function;

            layout.Exp = ModernBattleshipLayout.CreateExpDelegate(func, results);
            return layout;
        }

        /// <summary>
        /// Unlike Create, PlaceCurrency stays false here and the caller decides IsSelf.
        /// </summary>
        public static ModernBattleshipLayout CreateMatch(MatchResultPlayer local, MatchResultPlayer remote, BattleshipMatchResults results, bool isSelf)
        {
            var layout = new ModernBattleshipLayout(local, remote, results);
            // The delegate below captures this value. A tie counts as not winning, so equal scores
            // give PrimaryAccent.
            bool isWinner = results.LocalResult.Score > results.RemoteResult.Score;
            layout.IsSelf = isSelf;
            layout.Title = "match results";

            // A winning local score picks OpponentAccent and anything else picks PrimaryAccent.
            // This is the same choice PlayerInfo makes for Background, but taken from
            // AccentPalette instead of ColorPalette.
            Func<Color> func = delegate
            {
                if (isWinner)
                {
                    return AccentPalette.OpponentAccent;
                }
                return AccentPalette.PrimaryAccent;
            };
            layout.Exp = ModernBattleshipLayout.CreateExpDelegate(func, results);
            return layout;
        }

        /// <summary>
        /// Copies the XP figures out of results.XpResults and passes them, with the colour
        /// delegate, to ExpInfo in that constructor's parameter order.
        /// </summary>
        private static ExpInfo CreateExpDelegate(Func<Color> color, BattleshipMatchResults results)
        {
            var r = results.XpResults;
            var oldXp = r.OldXp;
            var newXp = r.NewXp;
            var gainedXp = r.GainedXp;
            var oldLevel = r.OldLevel;
            var newLevel = r.NewLevel;
            return new ModernBattleshipLayout.ExpInfo(color, gainedXp, newXp, r.XpRequired, newLevel, oldXp, oldLevel);
        }

        public void Dispose()
        {
            DisposableUtility.SafeDispose(Rounds);
            DisposableUtility.SafeDispose(Players);
            DisposableUtility.SafeDispose(Exp);
        }

        /// <summary>
        /// Holds five indicator slots per side, plus one score string and one board texture per
        /// played round.
        /// </summary>
        public sealed class RoundsInfo : IDisposable
        {
            public RoundsInfo(BattleshipMatchResults results)
            {
                // The colour arrays always have five slots. The name and texture arrays hold only
                // the rounds actually played, capped at five.
                this.Scores = new Color[5];
                this.OpponentScores = new Color[5];
                // Example: PlayedRounds 2 and RoundCount 3 give num 2 and num2 3. Slots 0 and 1
                // get compared scores, slot 2 is cleared, and slots 3 and 4 get
                // EmptyIndicatorRound.
                int num = Math.Min(results.PlayedRounds, 5);
                int num2 = Math.Min(results.RoundCount, 5);
                this.Names = new string[num];
                this.OpponentNames = new string[num];
                this.ShipsSunk = new Texture2D[num];
                this.ShipsLost = new Texture2D[num];
                Color clear = ColorPalette.Clear;
                Color positiveAdjustedColor = ColorPalette.PositiveAdjustedColor;
                for (int i = 0; i < num; i++)
                {
                    // If a side has recorded fewer rounds than were played, each missing round
                    // counts as 0.
                    int num3 = (results.LocalResult.Rounds.Length > i) ? results.LocalResult.Rounds[i] : 0;
                    int num4 = (results.RemoteResult.Rounds.Length > i) ? results.RemoteResult.Rounds[i] : 0;
                    ref Color ptr = ref this.Scores[i];
                    // Only the strictly higher side is highlighted, so a tie leaves both slots
                    // clear.
                    ptr = ((num3 > num4) ? positiveAdjustedColor : clear);
                    ref Color ptr2 = ref this.OpponentScores[i];
                    ptr2 = ((num4 > num3) ? positiveAdjustedColor : clear);
                    this.Names[i] = num3.ToString();
                    this.OpponentNames[i] = num4.ToString();
                    // A round score above 9 selects the remote square-board icon. Each slot loads
                    // its own texture, and Dispose unloads it later.
                    this.ShipsSunk[i] = ((num3 > 9) ? AssetUtility.GameResolutionIcons.SquareBoardRemote.Load() : AssetUtility.GameResolutionIcons.SquareBoard.Load());
                    this.ShipsLost[i] = ((num4 > 9) ? AssetUtility.GameResolutionIcons.SquareBoardRemote.Load() : AssetUtility.GameResolutionIcons.SquareBoard.Load());
                }
                // Rounds that belong to the match but have not been played keep a clear indicator.
                for (int j = num; j < num2; j++)
                {
                    ref Color ptr3 = ref this.Scores[j];
                    ptr3 = ColorPalette.Clear;
                    ref Color ptr4 = ref this.OpponentScores[j];
                    ptr4 = ColorPalette.Clear;
                }
                // Slots past the match's round count show the empty indicator. When PlayedRounds
                // exceeds RoundCount, this loop overwrites slots the first loop already coloured:
                // played 4 and count 3 recolours slot 3.
                for (int k = num2; k < 5; k++)
                {
                    ref Color ptr5 = ref this.Scores[k];
                    ptr5 = ColorPalette.EmptyIndicatorRound;
                    ref Color ptr6 = ref this.OpponentScores[k];
                    ptr6 = ColorPalette.EmptyIndicatorRound;
                }
            }

            public Color[] Scores { get; private set; }
            public Texture2D[] ShipsSunk { get; private set; }
            public string[] Names { get; private set; }
            public Color[] OpponentScores { get; private set; }
            public Texture2D[] ShipsLost { get; private set; }
            public string[] OpponentNames { get; private set; }

            /// <summary>
            /// Unloads each texture the constructor loaded, one call per played round per side.
            /// </summary>
            public void Dispose()
            {
                foreach (var tex in ShipsSunk)
                {
                    AssetUtility.Unload<Texture2D>(tex);
                }
                foreach (var texture2D2 in ShipsLost)
                {
                    AssetUtility.Unload<Texture2D>(texture2D2);
                }
            }
        }

        public sealed class PlayerInfo : IDisposable
        {
            public PlayerInfo(MatchResultPlayer playerMatchResults, MatchResultPlayer opponentMatchResults, BattleshipMatchResults results)
            {
                this.Username = playerMatchResults.Username;
                this.OpponentName = opponentMatchResults.Username;
                this.Avatar = playerMatchResults.Avatar;
                this.OpponentAvatar = opponentMatchResults.Avatar;

                int localRoundScore = results.LocalResult.Score;
                int remoteRoundScore = results.RemoteResult.Score;

                this.YourRoundScore = localRoundScore.ToString();
                this.OpponentRoundScore = remoteRoundScore.ToString();

                // The comparison is strict, so a tie gives both sides PrimaryAccent. Example:
                // local 3 and remote 1 give Background OpponentAccent and OpponentBackground
                // PrimaryAccent.
                bool isWinner = localRoundScore > remoteRoundScore;
                this.Background = (isWinner ? ColorPalette.OpponentAccent : ColorPalette.PrimaryAccent);
                this.OpponentBackground = (remoteRoundScore > localRoundScore ? ColorPalette.OpponentAccent : ColorPalette.PrimaryAccent);
            }

            public string OpponentName { get; private set; }

            public string Username { get; private set; }

            public Color Background { get; private set; }

            public string YourRoundScore { get; private set; }

            public Color OpponentBackground { get; private set; }

            public string OpponentRoundScore { get; private set; }

            public int Avatar { get; private set; }

            public int OpponentAvatar { get; private set; }

            public void Dispose()
            {
            }
        }

        public sealed class ExpInfo : IDisposable
        {
            /// <summary>
            /// Names is read by position: 0 gained XP, 1 XP required, 2 old XP, 3 new XP, 4 new
            /// level, 5 old level.
            /// </summary>
            public ExpInfo(Func<Color> color, int gainedXp, int newXp, int xpRequired, int newLevel, int oldXp, int oldLevel)
            {
                // Kept as a delegate, so the colour is computed each time a caller invokes
                // GetExpColor, not fixed here.
                this.GetExpColor = color;
                string[] array = new string[6];
                array[0] = gainedXp.ToString();
                array[1] = xpRequired.ToString();
                array[3] = newXp.ToString();
                array[2] = oldXp.ToString();
                array[4] = newLevel.ToString();
                array[5] = oldLevel.ToString();
                this.Names = array;
            }

            public string[] Names { get; private set; }

            public Func<Color> GetExpColor { get; private set; }

            public void Dispose()
            {
            }
        }
    }
}
