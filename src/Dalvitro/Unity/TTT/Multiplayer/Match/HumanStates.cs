/*
 * Maps a behaviour name and state name pair to a byte code and a code back to a name. GetCode
 * joins the two names with an underscore and returns Unknown, 0, for any pair it does not list.
 * GetName reverses the mapping, returning "Unknown (default)" for 0 and "Unknown_" plus the number
 * for codes outside 0 to 8.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
  public static class HumanStates
  {
    /// <summary>
    /// Zero is also GetCode's result for unmatched names.
    /// </summary>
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
    /// For example, ("Serving", "TheBallIsTossed") builds "Serving_TheBallIsTossed" and returns 6.
    /// Matching is case-sensitive, so "serving" gives 0.
    /// </summary>
    public static byte GetCode(string behaviourName, string stateName)
    {
      switch (behaviourName + "_" + stateName)
      {
        case "Rallying_YouAreWaitingToHitTheBall":
          return Rallying_YouAreWaitingToHitTheBall;
        case "Rallying_ThePointIsOver":
          return Rallying_ThePointIsOver;
        case "Receiving_YouAreWaitingToHitTheBall":
          return Receiving_YouAreWaitingToHitTheBall;
        case "Receiving_ThePointIsOver":
          return Receiving_ThePointIsOver;
        case "Serving_YouHaveBeenToldToServe":
          return Serving_YouHaveBeenToldToServe;
        case "Serving_TheBallIsTossed":
          return Serving_TheBallIsTossed;
        case "Serving_TheBallIsHit":
          return Serving_TheBallIsHit;
        case "Serving_ThePointIsOver":
          return Serving_ThePointIsOver;
        default:
          return Unknown;
      }
    }

    /// <summary>
    /// For each of the eight listed pairs, GetName(GetCode(b, s)) returns the joined name. A code
    /// of 9 yields "Unknown_9".
    /// </summary>
    public static string GetName(byte code)
    {
      switch (code)
      {
        case Unknown:
          return "Unknown (default)";
        case Rallying_YouAreWaitingToHitTheBall:
          return "Rallying_YouAreWaitingToHitTheBall";
        case Rallying_ThePointIsOver:
          return "Rallying_ThePointIsOver";
        case Receiving_YouAreWaitingToHitTheBall:
          return "Receiving_YouAreWaitingToHitTheBall";
        case Receiving_ThePointIsOver:
          return "Receiving_ThePointIsOver";
        case Serving_YouHaveBeenToldToServe:
          return "Serving_YouHaveBeenToldToServe";
        case Serving_TheBallIsTossed:
          return "Serving_TheBallIsTossed";
        case Serving_TheBallIsHit:
          return "Serving_TheBallIsHit";
        case Serving_ThePointIsOver:
          return "Serving_ThePointIsOver";
        default:
          return "Unknown_" + code;
      }
    }
  }
}
