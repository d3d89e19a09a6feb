/*
 * Holds fixed string values in three nested static classes: AMC has twenty entries, YLC has four
 * and ZLC has two. Other code reads them by path, for example BMC.AMC.AB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class BMC
    {
        /// <summary>
        /// Apart from kutoPlay, each name in AMC has a touch value and a clickNextButton value.
        /// Bikiya and Mandom add a Morogogogogo touch value, and Dalvitro adds a music value.
        /// </summary>
        public static class AMC
        {
            /// <summary>
            /// These fields are public static but neither const nor readonly, so any code can
            /// reassign them at runtime, and every later reader then gets the new string.
            /// </summary>
            public static string AB = "kutoPlay";

            public static string BB = "touchBikiya";

            public static string CB = "touchBikiyaMorogogogogo";

            public static string DB = "clickNextButtonBikiya";

            public static string EB = "touchDalvitro";

            public static string FB = "musicDalvitro";

            public static string GB = "clickNextButtonDalvitro";

            public static string HB = "touchMandom";

            public static string IB = "touchMandomMorogogogogo";

            public static string JB = "clickNextButtonMandom";

            public static string KB = "touchBurglar";

            public static string LB = "clickNextButtonBurglar";

            public static string MB = "touchDigger";

            public static string NB = "clickNextButtonDigger";

            public static string OB = "touchYawarakaAme";

            public static string PB = "clickNextButtonYawarakaAme";

            public static string QB = "touchSoramame";

            public static string RB = "clickNextButtonSoramame";

            public static string SB = "touchKiwijang";

            public static string TB = "clickNextButtonKiwijang";
        }

        /// <summary>
        /// YLC mixes kuto_tap values written with underscores and an ncArcadeTitle value, and ZLC's
        /// two values share that nc prefix.
        /// </summary>
        public static class YLC
        {
            public static string AB = "kuto_tap_1";

            public static string BB = "kuto_tap_2";

            public static string CB = "kuto_tap_btn";

            public static string DB = "ncArcadeTitle";
        }

        public static class ZLC
        {
            public static string AB = "ncMainTitleMail";

            public static string BB = "ncMainTitleDalvitro";
        }
    }
}
