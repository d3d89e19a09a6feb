/*
 * Holds trophy sprites for bronze, silver and gold in off and on states, plus an end piece and a
 * stretch piece, each built by Sprite.CreateScaled when read.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
	public static class TrophiesAtlas
	{
		/// <summary>
		/// On sprites use second argument 0 and off sprites 56; the first argument steps by 40 from
		/// bronze to silver to gold.
		/// </summary>
		public static Sprite BronzeOff   { get { return Sprite.CreateScaled(  0, 56, 40, 56); } }
		public static Sprite BronzeOn    { get { return Sprite.CreateScaled(  0, 0,  40, 56); } }
		public static Sprite GoldOff     { get { return Sprite.CreateScaled( 80, 56, 40, 56); } }
		public static Sprite GoldOn      { get { return Sprite.CreateScaled( 80,  0, 40, 56); } }
		public static Sprite RightEnd    { get { return Sprite.CreateScaled(  0,112, 40, 14); } }
		public static Sprite SilverOff   { get { return Sprite.CreateScaled( 40, 56, 40, 56); } }
		public static Sprite SilverOn    { get { return Sprite.CreateScaled( 40, 0,  40, 56); } }
		public static Sprite Stretch     { get { return Sprite.CreateScaled(  0, 50, 40,  1); } }
	}
}
