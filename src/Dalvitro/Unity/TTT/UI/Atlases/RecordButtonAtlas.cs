/*
 * Record button off and on sprites; RecordOn's first argument 64 equals RecordOff's 0 plus its
 * third, 64.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
	public static class RecordButtonAtlas
	{
		public static Sprite RecordOff   { get { return Sprite.CreateScaled(  0, 0, 64, 56); } }
		public static Sprite RecordOn    { get { return Sprite.CreateScaled( 64, 0, 64, 56); } }
	}
}
