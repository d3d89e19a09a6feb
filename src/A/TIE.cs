/*
 * Converts a phase and state name pair to a one-byte code and back, using eight fixed joined
 * strings with codes 1 to 8. JB returns 0 for any unmatched pair. KB reads 0 as "Unknown
 * (default)" and any code above 8 as "Unknown_" plus the number.
 */
using Dalvitro.Unity.TTT.Runtime;
namespace A
{
    public static class TIE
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
        public static byte JB(string phase, string state)
        {
            // The codes belong to this table alone: "Serving_ThePointIsOver" gives 8 here but 4 in
            // BIE.OB, so a code must be read back with this table's KB.
            switch (phase + "_" + state)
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
                // For example, "Serving" and "TheBallIsTossed" give 6, and KB(6) returns the same
                // joined string.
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
        public static string KB(byte code)
        {
            byte value = code;
            switch (value)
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
                    return "Unknown_" + code;
            }
        }
    }
}
