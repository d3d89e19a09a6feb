/*
 * Holds the guest-side targets controller for the zone fight. It extends the GlassTable
 * TargetsController, not the TargetsController declared below, and passes the disposer and its
 * three callbacks to that base. The second class is a plain TargetsController that creates a
 * TargetWidgetFactory with itself when constructed.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.Common;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public class GuestTargetsController : GlassTable.Domain.TargetsController
	{
		public GuestTargetsController(IDisposer disposer, INetwork network, Action onTargetMoved, Action onP1HitIceTarget, Action onP2HitIceTarget) : base(
			disposer, onTargetMoved, onP1HitIceTarget, onP2HitIceTarget)
		{
		}

		public override void P1Hit(byte id, byte multiplier)
		{
		}

		public override void P2Hit(byte id)
		{
		}

		private void OnUpdateTargetsCommandReceived(GlassTableUpdateTargetsCommand cmd)
		{	
		}
	}

	public class TargetsController : YObject
	{
		public TargetsController(IDisposer disposer) : base(disposer)
		{
			new TargetWidgetFactory(this);
		}
	}
}
