/*
 * An overlay type with no members beyond those of IOverlay.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IMatchStatus : IOverlay
	{
	}
}
