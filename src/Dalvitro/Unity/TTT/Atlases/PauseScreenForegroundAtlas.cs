/*
 * Names the pause screen foreground's pieces as pixel rectangles on one texture, with each getter
 * calling Sprite.CreateScaled on every read. On and off states of a control share one size, and
 * the slider and frame pieces are cut edge to edge so that neighbouring parts meet without gaps.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases
{
    public static class PauseScreenForegroundAtlas
    {
        /// <summary>
        /// The paired states sit side by side at one size: the audio pair at 64 by 68, the control
        /// pair at 64 by 68, the event pair at 63 by 69 and the timeout pair at 65 by 65.
        /// </summary>
        public static Sprite AudioOff { get { return Sprite.CreateScaled(1, 130, 64, 68); } }
        public static Sprite AudioOn { get { return Sprite.CreateScaled(65, 130, 64, 68); } }
        public static Sprite BigDot { get { return Sprite.CreateScaled(129, 130, 66, 66); } }
        public static Sprite ControlsOff { get { return Sprite.CreateScaled(65, 1, 64, 68); } }
        public static Sprite ControlsOn { get { return Sprite.CreateScaled(1, 1, 64, 68); } }
        public static Sprite EventOn { get { return Sprite.CreateScaled(129, 1, 63, 69); } }
        public static Sprite EventsOff { get { return Sprite.CreateScaled(192, 1, 63, 69); } }
        public static Sprite Glowstick { get { return Sprite.CreateScaled(1, 199, 78, 24); } }
        /// <summary>
        /// Six 60 by 60 icons sit side by side on y 70..130: Music at x 1, Ambient at 61, Ball at
        /// 121, Offset at 181, Opacity at 241 and Grip at 301; IconTouch sits apart at (404, 196).
        /// </summary>
        public static Sprite IconAmbient { get { return Sprite.CreateScaled(61, 70, 60, 60); } }
        public static Sprite IconBall { get { return Sprite.CreateScaled(121, 70, 60, 60); } }
        public static Sprite IconGrip { get { return Sprite.CreateScaled(301, 70, 60, 60); } }
        public static Sprite IconMusic { get { return Sprite.CreateScaled(1, 70, 60, 60); } }
        public static Sprite IconOffset { get { return Sprite.CreateScaled(181, 70, 60, 60); } }
        public static Sprite IconOpacity { get { return Sprite.CreateScaled(241, 70, 60, 60); } }
        public static Sprite IconTouch { get { return Sprite.CreateScaled(404, 196, 60, 60); } }
        public static Sprite Info { get { return Sprite.CreateScaled(195, 130, 58, 64); } }
        /// <summary>
        /// LeftTop and RightTop are both 130 by 26 and sit side by side at x 1 and x 132.
        /// </summary>
        public static Sprite LeftTop { get { return Sprite.CreateScaled(1, 229, 130, 26); } }
        /// <summary>
        /// Each stretcher is the 2-pixel strip directly under its tall column. MidLeftStretcher
        /// shares TopLeft's x 464 and width 22 and starts at y 254, where TopLeft ends.
        /// MidRightStretcher does the same under TopRight, at x 486 with width 26.
        /// </summary>
        public static Sprite MidLeftStretcher { get { return Sprite.CreateScaled(464, 254, 22, 2); } }
        public static Sprite MidRightStretcher { get { return Sprite.CreateScaled(486, 254, 26, 2); } }
        public static Sprite RightTop { get { return Sprite.CreateScaled(132, 229, 130, 26); } }
        public static Sprite SkinsOff { get { return Sprite.CreateScaled(391, 121, 73, 73); } }
        /// <summary>
        /// The slider parts are contiguous on y 227..255: the left cap spans x 264..278, the middle
        /// 278..284 and the right cap 284..298.
        /// </summary>
        public static Sprite SliderLeftCap { get { return Sprite.CreateScaled(264, 227, 14, 28); } }
        public static Sprite SliderMiddle { get { return Sprite.CreateScaled(278, 227, 6, 28); } }
        public static Sprite SliderRightCap { get { return Sprite.CreateScaled(284, 227, 14, 28); } }
        public static Sprite TimeOutsRemaining { get { return Sprite.CreateScaled(298, 169, 88, 87); } }
        public static Sprite TimeoutOff { get { return Sprite.CreateScaled(320, 1, 65, 65); } }
        public static Sprite TimeoutOn { get { return Sprite.CreateScaled(255, 1, 65, 65); } }
        public static Sprite ToggleBackground { get { return Sprite.CreateScaled(398, 1, 66, 118); } }
        public static Sprite TopLeft { get { return Sprite.CreateScaled(464, 54, 22, 200); } }
        public static Sprite TopRepeat { get { return Sprite.CreateScaled(80, 199, 200, 26); } }
        public static Sprite TopRight { get { return Sprite.CreateScaled(486, 54, 26, 200); } }
    }
}
