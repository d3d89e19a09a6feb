  /*
   * Pairs a trophy id with the screen where its win is shown. The three factory methods fix the
   * screen to Binder, CareerResults or MatchResults, and both properties are set only at
   * construction.
   */
  namespace Dalvitro.Unity.TTT.Models
  {
    public class TrophyWonData
    {
      public static TrophyWonData CreateForBinder(int id)
      {
        return new TrophyWonData(id, TrophyDisplayScreen.Binder);
      }

      public static TrophyWonData CreateForCareerResults(int id)
      {
        return new TrophyWonData(id, TrophyDisplayScreen.CareerResults);
      }

      public static TrophyWonData CreateForMatchResults(int id)
      {
        return new TrophyWonData(id, TrophyDisplayScreen.MatchResults);
      }

      public TrophyWonData(int id, TrophyDisplayScreen screen)
      {
        this.Id = id;
        this.Screen = screen;
      }

      public int Id { get; private set; }
      public TrophyDisplayScreen Screen { get; private set; }
    }
  }
