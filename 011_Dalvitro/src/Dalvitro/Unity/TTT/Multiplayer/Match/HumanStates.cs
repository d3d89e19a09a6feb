namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
  /// <summary>
  /// Byte codes naming each behaviour and state pair; zero is reserved for a pair that matches none
  /// of them.
  /// </summary>
  public static class HumanStates
  {
    public const byte Unknown = 0;
    public const byte Rallying_YouAreWaitingToHitTheBall = 1;
    public const byte Rallying_ThePointIsOver = 2;
    public const byte Receiving_YouAreWaitingToHitTheBall = 3;
    public const byte Receiving_ThePointIsOver = 4;
    public const byte Serving_YouHaveBeenToldToServe = 5;
    public const byte Serving_TheBallIsTossed = 6;
    public const byte Serving_TheBallIsHit = 7;
    public const byte Serving_ThePointIsOver = 8;

    /// <summary>
    /// Joins the two names with an underscore, so "Serving" and "TheBallIsHit" give 7; any
    /// unmatched pair gives 0 rather than failing.
    /// </summary>
    public static byte GetCode(string behaviourName, string stateName)
    {
      switch (behaviourName + "_" + stateName)
      {
        case "Rallying_YouAreWaitingToHitTheBall":
          return 1;
        case "Rallying_ThePointIsOver":
          return 2;
        case "Receiving_YouAreWaitingToHitTheBall":
          return 3;
        case "Receiving_ThePointIsOver":
          return 4;
        case "Serving_YouHaveBeenToldToServe":
          return 5;
        case "Serving_TheBallIsTossed":
          return 6;
        case "Serving_TheBallIsHit":
          return 7;
        case "Serving_ThePointIsOver":
          return 8;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Codes outside 0 to 8 still yield a name, for example 12 gives "Unknown_12", so this never
    /// throws.
    /// </summary>
    public static string GetName(byte code)
    {
      switch (code)
      {
        case 0:
          return "Unknown (default)";
        case 1:
          return "Rallying_YouAreWaitingToHitTheBall";
        case 2:
          return "Rallying_ThePointIsOver";
        case 3:
          return "Receiving_YouAreWaitingToHitTheBall";
        case 4:
          return "Receiving_ThePointIsOver";
        case 5:
          return "Serving_YouHaveBeenToldToServe";
        case 6:
          return "Serving_TheBallIsTossed";
        case 7:
          return "Serving_TheBallIsHit";
        case 8:
          return "Serving_ThePointIsOver";
        default:
          return "Unknown_" + (object) code;
      }
    }
  }
}
