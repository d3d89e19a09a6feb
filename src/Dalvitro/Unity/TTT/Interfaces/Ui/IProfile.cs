/*
 * A distinct view type that declares nothing beyond IView.
 */
namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IProfile : IView
	{
	}
}
