/*
 * Provides the times-up screen's sprites: small and large medals, a clock and a highscore badge,
 * with GetMedal mapping a Medal value to its large sprite. Every property calls
 * Sprite.CreateScaled on each read.
 */
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
	public static class TimesUpAtlas
	{
		/// <summary>
		/// Bronze, Silver and Gold map to their large sprites; any other Medal value gets a
		/// default-constructed Sprite from new Sprite().
		/// </summary>
		public static Sprite GetMedal(Medal medal)
		{
			switch(medal)
			{
				case Medal.Bronze:
					return Bronzelrg;
				case Medal.Silver:
					return Silverlrg;
				case Medal.Gold:
					return Goldlrg;
				default:
					return new Sprite();
			}
		}
		
		public static Sprite Bronzesml                { get { return Sprite.CreateScaled(459, 312, 48, 42); } }
		public static Sprite Bronzelrg                { get { return Sprite.CreateScaled(347, 224, 109, 108); } }
		public static Sprite Clock                    { get { return Sprite.CreateScaled(0, 0, 234, 331); } }
		public static Sprite Goldsml                  { get { return Sprite.CreateScaled(459, 224, 48, 42); } }
		public static Sprite Goldlrg                  { get { return Sprite.CreateScaled(236, 224, 109, 109); } }
		public static Sprite HighscoreBadge           { get { return Sprite.CreateScaled(236, 0, 271, 222); } }
		public static Sprite Silversml                { get { return Sprite.CreateScaled(459, 268, 48, 42); } }
		public static Sprite Silverlrg                { get { return Sprite.CreateScaled(334, 335, 122, 105); } }
	}
}
