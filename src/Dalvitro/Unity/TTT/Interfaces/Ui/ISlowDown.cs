/*
 * Declares an empty view type that adds no members to IView.
 */
namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface ISlowDown : IView
	{
	}
}
