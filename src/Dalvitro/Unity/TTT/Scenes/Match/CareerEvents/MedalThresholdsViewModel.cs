/*
 * Turns three medal score thresholds into display strings and chooses x positions for each medal
 * icon and its text, using one of two fixed layouts.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
    public class MedalThresholdsViewModel
    {
        public MedalThresholdsViewModel(int bronze, int silver, int gold)
        {
            // N0 gives a whole number with group separators, so 1500 shows as 1,500 under a
            // culture that groups with commas.
            Bronze = bronze.ToString("N0");
            Silver = silver.ToString("N0");
            Gold = gold.ToString("N0");

            BronzeMedalX = 359;
            SilverMedalX = 494;
            GoldMedalX = 629;
            BronzeTextX = 418;
            SilverTextX = 557;
            GoldTextX = 691;

            // Gold up to 999 keeps the first layout. From 1000 up the label gains a separator and
            // more digits, so all six positions move left; for example, the bronze medal moves
            // from 359 to 330.
            if (gold <= 999) return;

            BronzeMedalX = 330;
            SilverMedalX = 472;
            GoldMedalX = 618;
            BronzeTextX = 382;
            SilverTextX = 528;
            GoldTextX = 672;
        }

        public string Bronze { get; private set; }
        public float BronzeMedalX { get; private set; }
        public float BronzeTextX { get; private set; }
        public string Gold { get; private set; }
        public float GoldMedalX { get; private set; }
        public float GoldTextX { get; private set; }
        public string Silver { get; private set; }
        public float SilverMedalX { get; private set; }
        public float SilverTextX { get; private set; }
    }
}
