/*
 * Supplies selected and unselected tab icons for three leaderboard scopes, each a 60 by 60 tile
 * rebuilt by Sprite.CreateScaled on every read.
 */
using Dalvitro.Unity.Ui.Orthographic;
using sx = Dalvitro.Unity.SX;
using sy = Dalvitro.Unity.SY;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
    public static class LeaderboardAtlas
    {
        /// <summary>
        /// Tiles sit on a grid with 62-unit steps; Friends and Me each put selected left of
        /// unselected in one row, but Global stacks its pair in column 124 instead.
        /// </summary>
        public static Sprite FriendsSelected { get { return Sprite.CreateScaled((sx)0f, (sy)0f, (sx)60f, (sy)60f, false); } }
        public static Sprite FriendsUnselected { get { return Sprite.CreateScaled((sx)62f, (sy)0f, (sx)60f, (sy)60f, false); } }
        public static Sprite GlobalSelected { get { return Sprite.CreateScaled((sx)124f, (sy)0f, (sx)60f, (sy)60f, false); } }
        public static Sprite GlobalUnselected { get { return Sprite.CreateScaled((sx)124f, (sy)62f, (sx)60f, (sy)60f, false); } }
        public static Sprite MeSelected { get { return Sprite.CreateScaled((sx)0f, (sy)62f, (sx)60f, (sy)60f, false); } }
        public static Sprite MeUnselected { get { return Sprite.CreateScaled((sx)62f, (sy)62f, (sx)60f, (sy)60f, false); } }
    }
}
