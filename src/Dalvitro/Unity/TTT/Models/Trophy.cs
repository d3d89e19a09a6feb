  /*
   * Describes one career trophy and binds it to its persisted TrophyState, which the constructor
   * fetches from Settings.Career.Trophies by id. IsWon reads through to that shared state. Win
   * reports the achievement through GameService and then marks the state won with the trophy's
   * reputation.
   */
  using Dalvitro.Unity.TTT.Controllers;
  using Dalvitro.Unity.TTT.Data;
  using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;

  namespace Dalvitro.Unity.TTT.Models
  {
    public class Trophy
    {
      private readonly TrophyState state;

      public Trophy(int id, int reputation, TrophyDisplayScreen screen, TrophyColours colour, string mainText, string subText)
      {
        // The id has to be a valid key into the career trophy collection.
        this.state = Settings.Career.Trophies[id];

        this.Id = id;
        this.Colour = colour;
        this.MainText = mainText;
        this.Reputation = reputation;
        this.Screen = screen;
        this.SubText = subText;
      }

      public TrophyColours Colour { get; private set; }
      public int Id { get; private set; }
      public bool IsWon { get { return state.IsWon; } }
      public string MainText { get; private set; }
      public int Reputation { get; private set; }
      public TrophyDisplayScreen Screen { get; private set; }
      public string SubText { get; private set; }
      
      public void Win()
      {
        GameService.Instance.Report.AchievementWon(this.Id);

        state.Win(this.Reputation);
      }
    }
  }
