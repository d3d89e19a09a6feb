/*
 * Places the opponent's bat from the latest BatMovedMessage, mirrored horizontally. Between
 * messages, each Update extrapolates the position with the message's delta for up to five calls.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;
using Lanrimex.Core.Extensions;
using Lanrimex.Unity.Core.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.Common
{
	public class ProxyBatPositioner : YObject
	{
		private readonly IBat bat;
		private int count;
		private BatMovedMessage lastMsg;
		private bool msgReceived;

		public ProxyBatPositioner(IDisposer disposer, IBat bat) : base(disposer)
		{
			this.bat = bat;
		}


		public void MessageReceived(BatMovedMessage msg)
		{
			lastMsg = msg;
			msgReceived = true;
			count = 0;
		}


		public void Update()
		{
			// The Update right after a message arrives leaves the bat alone and only clears the
			// flag.
			if( msgReceived )
			{
				msgReceived = false;
				return;
			}

			if( lastMsg == null ) return;
			if( lastMsg.Enabled == false ) return;
			// The pre-increment makes the first moving call use count 1, placing the bat at
			// position + delta. The fifth call uses + 5 × delta, and after that the bat holds
			// still until a new message resets count.
			if( ++count > 5 ) return;

			Vector3 toPosition = lastMsg.Position.MirrorHorizontally();
			Vector3 nudge = lastMsg.Delta.MirrorHorizontally();

			Vector3 next = toPosition + nudge * count;

			bat.Position = next.SetY( next.y.Floor( 2.498f ) ).SetZ( next.z.Floor( 0.1f ) );
		}
	}
}
