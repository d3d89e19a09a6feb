/*
 * Names fixed pixel rectangles on one texture as sprites, calling Sprite.CreateScaled again on
 * every property read with nothing cached here, so each set of numbers must match where the
 * artwork actually sits.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases
{
    public static class EventDetailsAtlas
    {
        public static Sprite BatSelector { get { return Sprite.CreateScaled(493, 325, 90, 82); } }
        /// <summary>
        /// The nine 208 by 108 cells fill a three-by-three grid, with columns at x 0, 208 and 416
        /// and rows at y 0, 108 and 216; Special takes the whole first column, while Club, Inter
        /// and Nat share the other two.
        /// </summary>
        public static Sprite Club1 { get { return Sprite.CreateScaled(208, 0, 208, 108); } }
        public static Sprite Club2 { get { return Sprite.CreateScaled(208, 108, 208, 108); } }
        public static Sprite Frame { get { return Sprite.CreateScaled(625, 0, 131, 231, true); } }
        public static Sprite Inter1 { get { return Sprite.CreateScaled(416, 108, 208, 108); } }
        public static Sprite Inter2 { get { return Sprite.CreateScaled(416, 216, 208, 108); } }
        public static Sprite Masking { get { return Sprite.CreateScaled(0, 325, 492, 94); } }
        public static Sprite Nat1 { get { return Sprite.CreateScaled(208, 216, 208, 108); } }
        public static Sprite Nat2 { get { return Sprite.CreateScaled(416, 0, 208, 108); } }
        public static Sprite Special1 { get { return Sprite.CreateScaled(0, 0, 208, 108); } }
        public static Sprite Special2 { get { return Sprite.CreateScaled(0, 108, 208, 108); } }
        public static Sprite Special3 { get { return Sprite.CreateScaled(0, 216, 208, 108); } }
    }
}
