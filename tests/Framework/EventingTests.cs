/*
 * Checks that a broadcast reaches every subscriber of its event type, and that a subscription ends
 * when the ActionsToken it was made with is disposed or when UnsubscribeFromEvent removes it.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity;
using Xunit;

namespace Tests.Framework
{
	public class EventingTests
	{
		private sealed class Invited : IBroadcastEvent { }

		[Fact]
		public void ABroadcastReachesEachSubscriberUntilItsTokenIsDisposedOrItUnsubscribes()
		{
			var heard = new List<string>();
			var token = new ActionsToken();
			Action<Invited> menu = e => heard.Add("menu"), match = e => heard.Add("match");
			Context.Eventing.SubscribeToEvent(menu, token);
			Context.Eventing.SubscribeToEvent(match);

			Context.Eventing.BroadcastEvent(new Invited());
			token.Dispose();
			Context.Eventing.BroadcastEvent(new Invited());
			Context.Eventing.UnsubscribeFromEvent(match);
			Context.Eventing.BroadcastEvent(new Invited());

			// Sorting makes the check independent of the order in which subscribers are called.
			heard.Sort();
			Assert.Equal(new[] { "match", "match", "menu" }, heard);
		}
	}
}
