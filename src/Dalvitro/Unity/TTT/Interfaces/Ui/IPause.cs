/*
 * Joins IView and IRestartMatches without adding members of its own.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IPause : IView, IRestartMatches
	{
	}
}
