/*
 * Record of a body type, card mode and id, set once by the constructor and read-only from outside.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class KutoShowcase
	{
		public byte BodyType { get; private set; }
		public EMode Mode { get; private set; }
		public ushort Id { get; private set; }

		public KutoShowcase (byte aBodyType, EMode aMode, ushort aId)
		{
			BodyType = aBodyType;
			Mode = aMode;
			Id = aId;
		}
	}
}
