/*
 * Host variant of the zone fight controller, which only fixes the targets controller type to
 * HostTargetsController and passes every constructor argument unchanged to the shared base.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public class ZoneFightHostController : ZoneFightController<HostTargetsController>
	{
		public ZoneFightHostController(IDisposer disposer, INetwork network, IZoneFightView view, ZoneFightPlayer1 player1, ZoneFightPlayer2 player2, RemoteClock remoteClock, Action onTimerExpired) : base(
			disposer, network, view, player1, player2, remoteClock, onTimerExpired)
		{
		}
	}
}
