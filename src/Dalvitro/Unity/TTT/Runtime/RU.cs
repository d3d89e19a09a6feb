/*
 * Extension methods on YU, each forwarding its int argument to reporter.GB together with a fixed
 * board id string. Each method has its own id, so callers can report to one board without
 * repeating the id text. The fourteen methods map to fourteen distinct ids.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class RU
    {
        /// <summary>
        /// Changing an id string here changes which board every caller of this method writes to. No
        /// other mapping exists.
        /// </summary>
        public static void AB(this YU reporter, int Perplexity_5_to_8) { reporter.GB("AZ1", Perplexity_5_to_8); }
        public static void BB(this YU reporter, int Perplexity_9_to_12) { reporter.GB("AZ2", Perplexity_9_to_12); }
        public static void CB(this YU reporter, int Perplexity_5_to_8_HouseStats) { reporter.GB("HT1_HS", Perplexity_5_to_8_HouseStats); }
        public static void DB(this YU reporter, int Perplexity_5_to_8_MatchMaking) { reporter.GB("HT1_MM", Perplexity_5_to_8_MatchMaking); }
        public static void EB(this YU reporter, int Perplexity_9_to_12_HouseStats) { reporter.GB("HT2_HS", Perplexity_9_to_12_HouseStats); }
        public static void FB(this YU reporter, int Perplexity_9_to_12_MatchMaking) { reporter.GB("HT2_MM", Perplexity_9_to_12_MatchMaking); }
        /// <summary>
        /// Inside this extension, reporter.GB resolves to YU's own instance method taking a string
        /// and an int, because instance methods win over extensions. It does not call back into
        /// this method.
        /// </summary>
        public static void GB(this YU reporter, int Liga_Hill) { reporter.GB("LH1", Liga_Hill); }
        public static void HB(this YU reporter, int Liga_Hill_quantity) { reporter.GB("LH2", Liga_Hill_quantity); }
        public static void IB(this YU reporter, int Mega_Ranking) { reporter.GB("MR1", Mega_Ranking); }
        public static void JB(this YU reporter, int Mega_Ranking_Quantity) { reporter.GB("MR2", Mega_Ranking_Quantity); }
        public static void KB(this YU reporter, int Skeeball) { reporter.GB("SK1", Skeeball); }
        public static void LB(this YU reporter, int Skeeball_Quantity) { reporter.GB("SK2", Skeeball_Quantity); }
        public static void MB(this YU reporter, int Supreme_Squeeze) { reporter.GB("SQ1", Supreme_Squeeze); }
        public static void NB(this YU reporter, int Supreme_Squeeze_quantity) { reporter.GB("SQ2", Supreme_Squeeze_quantity); }
    }
}
