/*
 * Names three fixed rectangles of one texture, Achievements, Joypad and Leaderboards, as sprites
 * built by Sprite.CreateScaled on every read.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases
{
    public static class PlayGamesMenuAtlas
    {
        public static Sprite Achievements { get { return Sprite.CreateScaled(161, 117, 93, 137); } }
        public static Sprite Joypad { get { return Sprite.CreateScaled(96, 0, 160, 113); } }
        public static Sprite Leaderboards { get { return Sprite.CreateScaled(0, 137, 150, 119); } }
    }
}
