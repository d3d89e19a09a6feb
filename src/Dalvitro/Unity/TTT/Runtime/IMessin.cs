/*
 * Messages that serialize to bytes; the keyed variant adds a byte key.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IMessageIn
	{
		byte[] Serialize();
	}

	public interface IKeyedMessage : IMessageIn
	{
		byte Key { get; }
	}
}
