/*
 * Supplies the boost shop sprites, an ad watch icon, a counter and three refill sizes, each
 * rebuilt by Sprite.CreateScaled on every read.
 */
using Dalvitro.Unity.Ui.Orthographic;
using sx = Dalvitro.Unity.SX;
using sy = Dalvitro.Unity.SY;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
    public class GetBoostAtlas
    {
        public static Sprite AdWatch { get { return Sprite.CreateScaled((sx)443f, (sy)5f, (sx)56f, (sy)56f, false); } }
        public static Sprite BoostRefillBig { get { return Sprite.CreateScaled((sx)191f, (sy)5f, (sx)90f, (sy)163f, false); } }
        /// <summary>
        /// The sprites run left to right along y 5 with a 5-unit margin: Massive at x 5, then Big
        /// at 5 + 181 + 5 = 191, then Regular at 191 + 90 + 5 = 286, then Counter and AdWatch.
        /// </summary>
        public static Sprite BoostRefillMassive { get { return Sprite.CreateScaled((sx)5f, (sy)5f, (sx)181f, (sy)180f, false); } }
        public static Sprite BoostRefillRegular { get { return Sprite.CreateScaled((sx)286f, (sy)5f, (sx)67f, (sy)124f, false); } }
        public static Sprite Counter { get { return Sprite.CreateScaled((sx)358f, (sy)5f, (sx)81f, (sy)81f, false); } }
    }
}
