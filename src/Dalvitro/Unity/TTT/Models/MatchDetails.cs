  /*
   * Holds the settings of one match and converts them to and from a MatchDetailsGameState
   * snapshot. The state constructor restores the fields from a snapshot, while the title
   * constructor sets only the title, quick-game flag and providers and leaves the rest to be
   * assigned later. The human bat index lives in the injected ILastBatProvider rather than in this
   * object. Assigning either player also stamps it with its table end and number. SaveGameState
   * writes the fields back, storing the CPU opponent as its index and leaving Player1 out, since
   * restoring rebuilds it from settings.
   */
  using Dalvitro.Unity.TTT.Data;
  using Dalvitro.Unity.TTT.DTO;
  using Dalvitro.Unity.TTT.Scenes.Match.Models;
  using Dalvitro.Unity.TTT.Scenes.Match.Views;
  using static Dalvitro.Unity.TTT.Scenes.Match.Widgets.Ball;

  namespace Dalvitro.Unity.TTT.Models
  {
    public class MatchDetails
    {
      private readonly ILastBatProvider human;
      private readonly QuickTipProvider quickTipProvider;
      private CpuPlayer player2;
      private HumanPlayer player1;

      public MatchDetails(ILastBatProvider human, QuickTipProvider quickTipProvider, MatchDetailsGameState state, bool isQuickGame = false)
      {
        this.human = human;
        this.quickTipProvider = quickTipProvider;
        this.ArenaIndex = state.ArenaIndex;
        // The snapshot keeps the colour as an int, and this cast mirrors the int cast in
        // SaveGameState.
        this.BallColour = (Colour)state.BallColour;
        this.BestOf = state.BestOf;
        this.CameraRetreat = state.CameraRetreat;
        this.FirstTo = state.FirstTo;
        // This writes through to the provider's LastBat, so restoring a snapshot also changes the
        // provider's stored bat.
        this.HumanBatIndex = state.HumanBatIndex;
        this.IsQuickGame = isQuickGame;
        this.MaxBallBounciness = state.MaxBallBounciness;
        this.MaxBatId = state.MaxBatId;
        // Player1 comes from current settings rather than the snapshot, and Player2 is looked up
        // by its stored index; both pass through the setters below.
        this.Player1 = HumanPlayer.FromSettings();
        this.Player1MatchPointText = state.Player1MatchPointText;
        this.Player2 = CpuPlayer.FromIndex(state.Player2);
        this.Player2MatchPointText = state.Player2MatchPointText;
        this.TableIndex = state.TableIndex;
        this.Title = state.Title;
        this.TrackTrophies = state.TrackTrophies;
      }

      public MatchDetails(ILastBatProvider human, QuickTipProvider quickTipProvider, string title, bool isQuickGame = false)
      {
        this.human = human;
        this.quickTipProvider = quickTipProvider;
        this.IsQuickGame = isQuickGame;
        this.Title = title;
      }

      public int? MaxBatId { get; set; }
      public int ArenaIndex { get; set; }
      public Colour BallColour { get; set; }
      public int BestOf { get; set; }
      public float CameraRetreat { get; set; }
      public string Player1MatchPointText { get; set; }
      public string Player2MatchPointText { get; set; }
      public int FirstTo { get; set; }

      public int HumanBatIndex
      {
        get { return human.LastBat; }
        set { human.LastBat = value; }
      }

      public ushort HumanSkinId { get { return Settings.Profile.Skin; } }
      public bool IsQuickGame { get; private set; }
      public float MaxBallBounciness { get; set; }

      public HumanPlayer Player1
      {
        get { return player1; }
        set
        {
          player1 = value;
          // Each assignment replaces the player's MatchData with a new record for the near end and
          // number 1, so a null value throws here.
          player1.MatchData = new PlayerMatchData(Ends.Near, 1);
        }
      }

      public CpuPlayer Player2
      {
        get { return player2; }
        set
        {
          player2 = value;
          player2.MatchData = new PlayerMatchData(Ends.Far, 2);
        }
      }

      public Player PlayerToServe { get; set; }
      public QuickTipProvider QuickTipProvider { get { return quickTipProvider; } }
      public int TableIndex { get; set; }
      public string Title { get; set; }
      public bool TrackTrophies { get; set; }

      /// <summary>
      /// Player2 must already be assigned, because its Index is read from the backing field and the
      /// title-only constructor leaves it unset.
      /// </summary>
      public MatchDetailsGameState SaveGameState()
      {
        return new MatchDetailsGameState()
        {
          ArenaIndex = this.ArenaIndex,
          BallColour = (int)this.BallColour,
          BestOf = this.BestOf,
          CameraRetreat = this.CameraRetreat,
          FirstTo = this.FirstTo,
          HumanBatIndex = this.HumanBatIndex,
          MaxBallBounciness = this.MaxBallBounciness,
          MaxBatId = this.MaxBatId,
          Player1MatchPointText = this.Player1MatchPointText,
          Player2 = player2.Index,
          Player2MatchPointText = this.Player2MatchPointText,
          TableIndex = this.TableIndex,
          Title = this.Title,
          TrackTrophies = this.TrackTrophies
        };
      }
    }
  }
