/*
 * Four sprite regions cut from one sheet and stacked top to bottom with no gaps. Every read scales
 * the raw coordinates through ScaledX.BB or ScaledY.BB and builds the region again with
 * SpriteRegion.Create.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class BannerSheet
    {
        /// <summary>
        /// Banner4 is the shortest strip. It starts at y 415, where Banner3 ends (286 + 129), and
        /// at 97 high it ends at 512.
        /// </summary>
        public static SpriteRegion Banner4
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(22f), ScaledY.BB(415f), ScaledX.BB(860f), ScaledY.BB(97f), false);
        }

        public static SpriteRegion Banner1
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(22f), ScaledY.BB(28f), ScaledX.BB(860f), ScaledY.BB(129f), false);
        }

        public static SpriteRegion Banner2
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(22f), ScaledY.BB(157f), ScaledX.BB(860f), ScaledY.BB(129f), false);
        }

        public static SpriteRegion Banner3
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(22f), ScaledY.BB(286f), ScaledX.BB(860f), ScaledY.BB(129f), false);
        }
    }
}
