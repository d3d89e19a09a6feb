/*
 * A trackable view whose SaveGameState output feeds the recovery creator.
 */
using Dalvitro.Unity.TTT.DTO;

using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface ITimesUp : IView, IDisposable, ITrackableScreen
	{
		TimesUpViewModelGameState SaveGameState();
	}
}
