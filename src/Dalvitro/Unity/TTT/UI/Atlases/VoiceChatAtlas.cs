/*
 * Supplies voice-chat sprites: a microphone and connected and connecting indicators for two
 * players, built via CreateScaled on each read.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
	public static class VoiceChatAtlas
	{
		public static Sprite Microphone         { get { return Sprite.CreateScaled( 40, 0, 34, 52); } }
		/// <summary>
		/// Connecting variants sit 41 past connected ones (10 + 41 = 51); P2 uses 74, Microphone's
		/// 40 plus 34.
		/// </summary>
		public static Sprite P1Connected        { get { return Sprite.CreateScaled( 0, 10, 40, 41); } }
		public static Sprite P1Connecting       { get { return Sprite.CreateScaled( 0, 51, 40, 41); } }
		public static Sprite P2Connected        { get { return Sprite.CreateScaled(74, 10, 40, 41); } }
		public static Sprite P2Connecting       { get { return Sprite.CreateScaled(74, 51, 40, 41); } }
	}
}
