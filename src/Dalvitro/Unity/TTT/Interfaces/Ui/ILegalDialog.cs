/*
 * A view marker interface with no members beyond IView's.
 */
namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface ILegalDialog : IView
	{
	}
}
