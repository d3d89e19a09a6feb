/*
 * An empty interface, with no base interface and no members.
 */
namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IMiniGame
	{
	}
}
