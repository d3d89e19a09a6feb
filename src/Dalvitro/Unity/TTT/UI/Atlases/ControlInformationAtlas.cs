/*
 * Supplies the sprites for a controls help screen, each a fixed rectangle on one sheet returned by
 * a fresh Sprite.CreateScaled call on every read.
 */
using Dalvitro.Unity.Ui.Orthographic;
using sx = Dalvitro.Unity.SX;
using sy = Dalvitro.Unity.SY;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
    public static class ControlInformationAtlas
    {
        /// <summary>
        /// The three tall images GripPenhold, GripWestern and OpacityAndOffsetBat run along the top
        /// at x 0, 81 and 170; the smaller pieces fill the space below them from y 140.
        /// </summary>
        public static Sprite GripPenhold { get { return Sprite.CreateScaled((sx)0f, (sy)0f, (sx)80f, (sy)138f, false); } }
        public static Sprite GripWestern { get { return Sprite.CreateScaled((sx)81f, (sy)0f, (sx)88f, (sy)140f, false); } }
        public static Sprite OffsetArrow { get { return Sprite.CreateScaled((sx)0f, (sy)140f, (sx)45f, (sy)39f, false); } }
        public static Sprite OpacityAndOffsetBat { get { return Sprite.CreateScaled((sx)170f, (sy)0f, (sx)86f, (sy)146f, false); } }
        public static Sprite OpacityFinger { get { return Sprite.CreateScaled((sx)194f, (sy)148f, (sx)62f, (sy)95f, false); } }
        public static Sprite TouchClick { get { return Sprite.CreateScaled((sx)153f, (sy)148f, (sx)39f, (sy)28f, false); } }
        public static Sprite TouchHold { get { return Sprite.CreateScaled((sx)161f, (sy)178f, (sx)31f, (sy)30f, false); } }
    }
}
