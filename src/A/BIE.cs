/*
 * Converts a phase and state name pair to a one-byte code and back. OB joins the two names with an
 * underscore and matches the result against thirteen fixed strings. A match gives a code from 1 to
 * 13, and anything else gives 0. PB maps those codes back to the joined string, so for every known
 * pair PB(OB(phase, state)) returns phase + "_" + state.
 */
namespace A
{
    public static class BIE
    {
        public static byte AB;
        public static byte BB;
        public static byte CB;
        public static byte DB;
        public static byte EB;
        public static byte FB;
        public static byte GB;
        public static byte HB;
        public static byte IB;
        public static byte JB;
        public static byte KB;
        public static byte LB;
        public static byte MB;
        public static byte NB;
        public static byte OB(string phase, string state)
        {
            // Only the joined text is matched, so any split of the same string gives the same
            // code. A null part joins as empty, which matches no case and gives 0.
            switch (phase + "_" + state)
            {
                case "Waiting_YouAreWaitingForTheMatchToStart":
                    return 1;
                case "Serving_YouHaveBeenToldToServe":
                    return 2;
                // For example, phase "Serving" and state "YouServe" join to "Serving_YouServe" and
                // give 3.
                case "Serving_YouServe":
                    return 3;
                case "Serving_ThePointIsOver":
                    return 4;
                case "Serving_ItsALetService":
                    return 5;
                case "Receiving_ItsTheOpponentsTurnToServe":
                    return 6;
                case "Receiving_YouAreWaitingForTheBallToCrossTheNet":
                    return 7;
                case "Receiving_TheBallIsInPlay":
                    return 8;
                case "Receiving_ItsALetService":
                    return 9;
                case "Receiving_ThePointIsOver":
                    return 10;
                case "Rallying_YouAreWaitingForTheBallToCrossTheNet":
                    return 11;
                case "Rallying_TheBallIsInPlay":
                    return 12;
                case "Rallying_ThePointIsOver":
                    return 13;
                default:
                    return 0;
            }
        }
        public static string PB(byte code)
        {
            byte value = code;
            switch (value)
            {
                case 1:
                    return "Waiting_YouAreWaitingForTheMatchToStart";
                case 2:
                    return "Serving_YouHaveBeenToldToServe";
                case 3:
                    return "Serving_YouServe";
                case 4:
                    return "Serving_ThePointIsOver";
                case 5:
                    return "Serving_ItsALetService";
                case 6:
                    return "Receiving_ItsTheOpponentsTurnToServe";
                case 7:
                    return "Receiving_YouAreWaitingForTheBallToCrossTheNet";
                case 8:
                    return "Receiving_TheBallIsInPlay";
                case 9:
                    return "Receiving_ItsALetService";
                case 10:
                    return "Receiving_ThePointIsOver";
                case 11:
                    return "Rallying_YouAreWaitingForTheBallToCrossTheNet";
                case 12:
                    return "Rallying_TheBallIsInPlay";
                case 13:
                    return "Rallying_ThePointIsOver";
                default:
                    // Code 0, which OB returns for an unmatched pair, also lands here as
                    // "Unknown_0", so the names that produced it cannot be recovered.
                    return "Unknown_" + code;
            }
        }
    }
}
