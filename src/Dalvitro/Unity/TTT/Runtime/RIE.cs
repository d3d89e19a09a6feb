/*
 * Converts between phase-and-message string pairs and byte ids 1 to 13. OB joins the phase and
 * message with an underscore and switches on the exact, case-sensitive result, returning 0 for any
 * other pair. PB maps each id back to the same joined string, so ids 1 to 13 round-trip. Any other
 * id becomes "Unknown_" followed by the number. The fourteen static byte fields are public and
 * mutable, and nothing in this code sets or reads them.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
   public static class RIE {
      public static Byte AB;
      public static Byte BB;
      public static Byte CB;
      public static Byte DB;
      public static Byte EB;
      public static Byte FB;
      public static Byte GB;
      public static Byte HB;
      public static Byte IB;
      public static Byte JB;
      public static Byte KB;
      public static Byte LB;
      public static Byte MB;
      public static Byte NB;

      public static Byte OB(String phase, String message) {
         // Example: OB("Serving", "YouServe") builds "Serving_YouServe" and returns 3, and PB(3)
         // gives that string back.
         var match = $"{phase}_{message}";
         switch (match) {
         case "Waiting_YouAreWaitingForTheMatchToStart": return 1;
         case "Serving_YouHaveBeenToldToServe": return 2;
         case "Serving_YouServe": return 3;
         case "Serving_ThePointIsOver": return 4;
         case "Serving_ItsALetService": return 5;
         case "Receiving_ItsTheOpponentsTurnToServe": return 6;
         case "Receiving_YouAreWaitingForTheBallToCrossTheNet": return 7;
         case "Receiving_TheBallIsInPlay": return 8;
         case "Receiving_ItsALetService": return 9;
         case "Receiving_ThePointIsOver": return 10;
         case "Rallying_YouAreWaitingForTheBallToCrossTheNet": return 11;
         case "Rallying_TheBallIsInPlay": return 12;
         case "Rallying_ThePointIsOver": return 13;
         default:
            return 0;
         }
      }

      public static String PB(Byte id) {
         switch (id) {
         case 1: return "Waiting_YouAreWaitingForTheMatchToStart";
         case 2: return "Serving_YouHaveBeenToldToServe";
         case 3: return "Serving_YouServe";
         case 4: return "Serving_ThePointIsOver";
         case 5: return "Serving_ItsALetService";
         case 6: return "Receiving_ItsTheOpponentsTurnToServe";
         case 7: return "Receiving_YouAreWaitingForTheBallToCrossTheNet";
         case 8: return "Receiving_TheBallIsInPlay";
         case 9: return "Receiving_ItsALetService";
         case 10: return "Receiving_ThePointIsOver";
         case 11: return "Rallying_YouAreWaitingForTheBallToCrossTheNet";
         case 12: return "Rallying_TheBallIsInPlay";
         case 13: return "Rallying_ThePointIsOver";
         // PB(0) yields "Unknown_0", which OB would map to 0 again.
         default: return $"Unknown_{id}";
         }
      }
   }
}
