/*
 * A named view type that adds no members to IView.
 */
namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface ILegacyDialog : IView
	{
	}
}
