/*
 * Maps CPU player states, named by behaviour and state, to one-byte codes and back. Codes run from
 * 1 to 13, grouped by the behaviour prefix, and 0 stands for anything unrecognised. GetCode and
 * GetName are mirror-image switches over the same names, so a new state needs a constant and a
 * case in both.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    public static class CpuStates
    {
        /// <summary>
        /// GetCode returns this for any pair it doesn't list. GetName has no case for it and
        /// renders it as "Unknown_0".
        /// </summary>
        public const byte Unknown = 0;

        /// <summary>
        /// Each group's codes are consecutive and follow the previous group: Waiting is 1, Serving
        /// is 2 to 5, Receiving is 6 to 10 and Rallying is 11 to 13.
        /// </summary>
        public const byte Waiting_YouAreWaitingForTheMatchToStart = 1;

        public const byte Serving_YouHaveBeenToldToServe = 2;
        public const byte Serving_YouServe = 3;
        public const byte Serving_ThePointIsOver = 4;
        public const byte Serving_ItsALetService = 5;

        public const byte Receiving_ItsTheOpponentsTurnToServe = 6;
        public const byte Receiving_YouAreWaitingForTheBallToCrossTheNet = 7;
        public const byte Receiving_TheBallIsInPlay = 8;
        public const byte Receiving_ItsALetService = 9;
        public const byte Receiving_ThePointIsOver = 10;

        public const byte Rallying_YouAreWaitingForTheBallToCrossTheNet = 11;
        public const byte Rallying_TheBallIsInPlay = 12;
        public const byte Rallying_ThePointIsOver = 13;

        /// <summary>
        /// Joins the two names with an underscore and matches the result exactly and
        /// case-sensitively, so ("Serving", "YouServe") gives 3 and ("serving", "YouServe") gives
        /// 0. A null behaviour name joins as an empty string, so the key becomes "_" plus the state
        /// name and falls to Unknown.
        /// </summary>
        public static byte GetCode(string behaviourName, string stateName)
        {
            switch (behaviourName + "_" + stateName)
            {
                case "Waiting_YouAreWaitingForTheMatchToStart":
                    return Waiting_YouAreWaitingForTheMatchToStart;
                case "Serving_YouHaveBeenToldToServe":
                    return Serving_YouHaveBeenToldToServe;
                case "Serving_YouServe":
                    return Serving_YouServe;
                case "Serving_ThePointIsOver":
                    return Serving_ThePointIsOver;
                case "Serving_ItsALetService":
                    return Serving_ItsALetService;
                case "Receiving_ItsTheOpponentsTurnToServe":
                    return Receiving_ItsTheOpponentsTurnToServe;
                case "Receiving_YouAreWaitingForTheBallToCrossTheNet":
                    return Receiving_YouAreWaitingForTheBallToCrossTheNet;
                case "Receiving_TheBallIsInPlay":
                    return Receiving_TheBallIsInPlay;
                case "Receiving_ItsALetService":
                    return Receiving_ItsALetService;
                case "Receiving_ThePointIsOver":
                    return Receiving_ThePointIsOver;
                case "Rallying_YouAreWaitingForTheBallToCrossTheNet":
                    return Rallying_YouAreWaitingForTheBallToCrossTheNet;
                case "Rallying_TheBallIsInPlay":
                    return Rallying_TheBallIsInPlay;
                case "Rallying_ThePointIsOver":
                    return Rallying_ThePointIsOver;
                default:
                    return Unknown;
            }
        }

        /// <summary>
        /// Returns the joined name that GetCode accepts, so GetName(GetCode(b, s)) gives b + "_" +
        /// s for every listed pair. Any other code, such as 14, comes back as "Unknown_14".
        /// </summary>
        public static string GetName(byte code)
        {
            switch (code)
            {
                case Waiting_YouAreWaitingForTheMatchToStart:
                    return "Waiting_YouAreWaitingForTheMatchToStart";
                case Serving_YouHaveBeenToldToServe:
                    return "Serving_YouHaveBeenToldToServe";
                case Serving_YouServe:
                    return "Serving_YouServe";
                case Serving_ThePointIsOver:
                    return "Serving_ThePointIsOver";
                case Serving_ItsALetService:
                    return "Serving_ItsALetService";
                case Receiving_ItsTheOpponentsTurnToServe:
                    return "Receiving_ItsTheOpponentsTurnToServe";
                case Receiving_YouAreWaitingForTheBallToCrossTheNet:
                    return "Receiving_YouAreWaitingForTheBallToCrossTheNet";
                case Receiving_TheBallIsInPlay:
                    return "Receiving_TheBallIsInPlay";
                case Receiving_ItsALetService:
                    return "Receiving_ItsALetService";
                case Receiving_ThePointIsOver:
                    return "Receiving_ThePointIsOver";
                case Rallying_YouAreWaitingForTheBallToCrossTheNet:
                    return "Rallying_YouAreWaitingForTheBallToCrossTheNet";
                case Rallying_TheBallIsInPlay:
                    return "Rallying_TheBallIsInPlay";
                case Rallying_ThePointIsOver:
                    return "Rallying_ThePointIsOver";
                default:
                    return "Unknown_" + code;
            }
        }
    }
}
