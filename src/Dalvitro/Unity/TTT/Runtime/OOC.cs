/*
 * Turns one MOC's values into the data NOC.AnimateToPreview reads: id, attribute text, three
 * four-sprite star rows derived from ratings, and two alpha values chosen by MB. All values are
 * set once in the constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OOC
    {
        public OOC(MOC previewController)
        {
            this.BatId = previewController.LB;
            this.PreviewAttributesString = previewController.NB;
            this.ControlStarSprites = GetStarSprites(previewController.KB);
            this.SpeedStarSprites = GetStarSprites(previewController.PB);
            this.SwingStarSprites = GetStarSprites(previewController.QB);
            this.AlphaLevelSelection = previewController.MB ? 0 : 1;
            // AlphaLevel is declared nullable but is always assigned a value here: 0.70 or 1.
            this.AlphaLevel = previewController.MB ? 0.70f : 1;
        }

        public YH[] ControlStarSprites { get; private set; }

        public float? AlphaLevel { get; private set; }

        public string BatId { get; private set; }

        public string PreviewCreditsText { get; private set; }

        public string PreviewDescriptionString { get; private set; }

        public float AlphaLevelSelection { get; private set; }

        public YH[] SpeedStarSprites { get; private set; }

        public YH[] SwingStarSprites { get; private set; }

        public string PreviewAttributesString { get; private set; }

        /// <summary>
        /// Star n (1 to 4) is full (YQ.DB) when n is at most the rating, partial (YQ.EB) when n is
        /// below rating + 1, and empty (YQ.AB) otherwise. For a rating of 2.5, stars 1 and 2 are
        /// full, star 3 is partial because 3 &lt; 3.5, and star 4 is empty. A rating of 0 gives
        /// four empty stars; a rating of 4 or more gives four full stars.
        /// </summary>
        private static YH[] GetStarSprites(float rating)
        {
            var sprites = new YH[4];

            for (int i = 0; i < 4; i++)
            {
                int starNumber;
                if ((starNumber = i + 1) <= rating)
                {
                    sprites[i] = YQ.DB;
                }
                else if (starNumber < rating + 1f)
                {
                    sprites[i] = YQ.EB;
                }
                else
                {
                    sprites[i] = YQ.AB;
                }
            }

            return sprites;
        }
    }
}
