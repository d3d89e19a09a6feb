/*
 * XNE runs a per-frame message pump over a transport and a room. Incoming room data is decoded by
 * the data factory into messages, each is dispatched to handlers registered for its exact runtime
 * type, and then the whole batch goes to messagesReceived listeners. Outgoing messages are queued
 * on the message channel. In late update the channel is flushed when a send was requested or the
 * throttle allows, after collectData listeners have had a chance to queue more, and callbacks
 * attached to sends run after each flush. If a tracked message fails or times out, the update
 * hooks are removed and networkFailed listeners are told. The file also declares a match-start
 * message, a factory that builds XNE from two endpoints, and several interfaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Code.Factory;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	[XWF((YWF) 0, "/logs/network.log", false, "")]
	public sealed class XNE : OCB, IDisposable
	{
		/// <summary>
		/// Reads and writes the session's NB directly, so this property and the id passed to HC act
		/// on the same value.
		/// </summary>
		public uint BC
		{
			get
			{
				return this.session.NB;
			}
			set
			{
				this.session.NB = value;
			}
		}

		/// <summary>
		/// Refreshed every frame in OnUpdate from room.LC(), and passed to the send throttle in
		/// OnLateUpdate.
		/// </summary>
		public float DC
		{
			get
			{
				return this.interval;
			}
			private set
			{
				this.interval = value;
			}
		}

		/// <summary>
		/// Becomes true only at the end of construction and false at the start of every Dispose
		/// call, including repeated ones.
		/// </summary>
		public bool CC
		{
			get
			{
				return this.isActive;
			}
			private set
			{
				this.isActive = value;
			}
		}

		/// <summary>
		/// The order of these steps matters: the room must exist before the message channel and
		/// status monitor, which both take it. The session receives GC, which disposes this
		/// instance, as a delegate. The update hooks added here are removed again in Dispose or in
		/// Fail.
		/// </summary>
		public XNE(KXF src, IXF dataFactory, FME messageMatcher, uint roomId)
		{
			this.transport = src;
			this.messageMatcher = messageMatcher;
			this.dataFactory = dataFactory;
			this.subscriptions = new TC();
			this.room = new RYF(src, roomId);
			this.messageChannel = new NYF(this.room, dataFactory);
			this.pendingCallbacks = new List<Action>();
			// The throttle is given the frame counter as its clock, not wall-clock time.
			this.sendThrottle = new SWF(() => Time.frameCount);
			this.session = new RHE(this, this.GC);
			this.statusMonitor = new ZME(this.subscriptions, this.room);
			this.room.GC += this.OnConnected;
			this.room.JC += this.OnDataReceived;
			// These GS and HS handlers are registered through subscriptions, so disposing
			// subscriptions in Dispose releases them.
			Dalvitro.Unity.TTT.Runtime.ZC.YC.WC<HS>(this.HandleHS, this.subscriptions);
			Dalvitro.Unity.TTT.Runtime.ZC.YC.WC<GS>(this.HandleGS, this.subscriptions);
			Dalvitro.Unity.TTT.Runtime.ZC.UC.HB += this.OnUpdate;
			Dalvitro.Unity.TTT.Runtime.ZC.UC.GB += this.OnLateUpdate;
			this.CC = true;
			this.requestTracker = new ZKE(this);
			this.responseWaiter = new FLE(this);
		}

		public void Dispose()
		{
			this.CC = false;
			if (this.disposed)
			{
				return;
			}
			// Set before the final flush, so a Dispose reached from its send callbacks returns at
			// the guard.
			this.disposed = true;
			// The OB call, the NKE notice and the final flush run before the channel is disposed.
			// Reordering them would try to send through a disposed channel.
			this.messageChannel.OB();
			this.OC<NKE>(new NKE());
			this.LC();
			// networkDisposing is raised last, after teardown, so its listeners see an instance
			// whose resources are already released.
			this.subscriptions.Dispose();
			FL.IB("**** **** ***** Network.Dispose *****  **** ****", new object[0]);
			Dalvitro.Unity.TTT.Runtime.ZC.UC.HB -= this.OnUpdate;
			Dalvitro.Unity.TTT.Runtime.ZC.UC.GB -= this.OnLateUpdate;
			this.room.JC -= this.OnDataReceived;
			this.messageChannel.Dispose();
			this.pendingCallbacks.Clear();
			this.transport.Dispose();
			this.session.Dispose();
			this.handlers = null;
			// collectData is cleared only after OnLateUpdate has been unhooked above, so the late
			// update can no longer invoke it.
			this.collectData = null;
			this.networkDisposing(this);
		}

		/// <summary>
		/// The request, its timeout and both optional callbacks are handed to a new SKE, which GB
		/// starts.
		/// </summary>
		public void EC(DBB request, float timeout, Action onSuccess = null, Action onFailure = null)
		{
			new SKE(this, request, timeout, onSuccess, onFailure).GB();
		}

		public void FC()
		{
			this.session.QB();
		}

		public void GC()
		{
			this.Dispose();
		}

		/// <summary>
		/// RB resets the session first. The id is overwritten only when one is supplied, so null
		/// keeps whatever RB left.
		/// </summary>
		public void HC(uint? id = null)
		{
			this.session.RB();
			if (id != null)
			{
				this.session.NB = id.Value;
			}
		}

		public UCB<A> IC<A>(Action<A> callback = null) where A : DBB
		{
			return this.responseWaiter.CB<A>(callback);
		}

		public PCB JC(HXF message)
		{
			return this.requestTracker.CB(message);
		}

		public RCB JC(DBB request)
		{
			return this.requestTracker.CB(request);
		}

		public TCB<A> KC<A>(Action<A> callback = null) where A : GXF
		{
			return this.responseWaiter.BB<A>(callback);
		}

		/// <summary>
		/// The channel is flushed before the queued onSent callbacks run, so each callback runs
		/// after the messages queued ahead of it were flushed.
		/// </summary>
		public void LC()
		{
			this.messageChannel.LB();
			this.FlushPendingCallbacks();
		}

		/// <summary>
		/// Makes the next OnLateUpdate send even if the throttle would hold it back.
		/// </summary>
		public void MC()
		{
			this.sendRequested = true;
		}

		/// <summary>
		/// The delegates are stored on the subscription object so that Unsubscribe can pass the
		/// same references to ZW when the lifetime ends. Without a lifetime, nothing here removes
		/// them.
		/// </summary>
		public void NC(Action<ZWF> onStatus, Action onDone = null, RC lifetime = null)
		{
			XNE.StatusSubscription subscription = new XNE.StatusSubscription();
			subscription.onStatus = onStatus;
			subscription.onDone = onDone;
			subscription.owner = this;
			if (lifetime != null)
			{
				lifetime.WJ(new Action(subscription.Unsubscribe));
			}
			this.statusMonitor.YW(subscription.onStatus, subscription.onDone);
			this.statusMonitor.CM();
		}

		/// <summary>
		/// A GXF that is not an HXF is only queued and waits for a throttled late update. An HXF
		/// also sets sendRequested, so it goes out on the next late update. An HLE is additionally
		/// tracked, so a failure or timeout on it calls Fail.
		/// </summary>
		public void OC<A>(A message) where A : GXF
		{
			if (this.room == null)
			{
				FL.JB("Can't send message as network not configured.", new object[0]);
				return;
			}
			GXF gxf = message;
			HXF hxf = gxf as HXF;
			if (hxf == null)
			{
				this.messageChannel.MB(gxf);
				return;
			}
			HLE hle = hxf as HLE;
			if (hle != null)
			{
				this.TrackMessage(hxf);
			}
			this.messageChannel.MB(hxf);
			this.MC();
		}

		/// <summary>
		/// onSent is not tied to this message: every pending callback runs at the next LC flush,
		/// whichever messages that flush carries.
		/// </summary>
		public void OC<A>(A message, Action onSent) where A : GXF
		{
			if (onSent != null)
			{
				this.pendingCallbacks.Add(onSent);
			}
			this.OC<A>(message);
		}

		/// <summary>
		/// The message events carry an HXF, so plain Actions are wrapped in a MessageCallbacks
		/// adapter. A null callback is simply not subscribed.
		/// </summary>
		public void PC<A>(A message, Action onSuccess = null, Action onFailure = null, Action onTimeout = null) where A : HXF
		{
			XNE.MessageCallbacks<A> callbacks = new XNE.MessageCallbacks<A>();
			callbacks.onSuccess = onSuccess;
			callbacks.onFailure = onFailure;
			callbacks.onTimeout = onTimeout;
			if (callbacks.onSuccess != null)
			{
				message.UD += callbacks.InvokeSuccess;
			}
			if (callbacks.onFailure != null)
			{
				message.WD += callbacks.InvokeFailure;
			}
			if (callbacks.onTimeout != null)
			{
				message.XD += callbacks.InvokeTimeout;
			}
			this.OC<A>(message);
		}

		public void PC<A>(A message, Action<HXF> onSuccess = null, Action<HXF> onFailure = null, Action<HXF> onTimeout = null) where A : HXF
		{
			if (onSuccess != null)
			{
				message.UD += onSuccess;
			}
			if (onFailure != null)
			{
				message.WD += onFailure;
			}
			if (onTimeout != null)
			{
				message.XD += onTimeout;
			}
			this.OC<A>(message);
		}

		/// <summary>
		/// Handlers are keyed by the exact typeof(A), and DispatchMessage looks up
		/// message.GetType(). A handler registered for a base type therefore never receives derived
		/// messages.
		/// </summary>
		public void QC<A>(Action<A> handler, RC lifetime = null) where A : GXF
		{
			XNE.HandlerSubscription<A> subscription = new XNE.HandlerSubscription<A>();
			subscription.handler = handler;
			subscription.owner = this;
			if (this.handlers == null)
			{
				this.handlers = new Dictionary<Type, ArrayList>();
			}
			Type messageType = typeof(A);
			ArrayList arrayList;
			if (this.handlers.ContainsKey(messageType))
			{
				arrayList = this.handlers[messageType];
			}
			else
			{
				arrayList = new ArrayList();
				this.handlers.Add(messageType, arrayList);
			}
			// A delegate equal to one already in the list is ignored before any lifetime hook is
			// added, so a duplicate call also registers no extra unsubscribe.
			if (arrayList.Contains(subscription.handler))
			{
				return;
			}
			arrayList.Add(subscription.handler);
			if (lifetime != null)
			{
				lifetime.WJ(new Action(subscription.Unsubscribe));
			}
		}

		/// <summary>
		/// When ZF.AB returns true, the handler is not added and no unsubscribe is registered. Here
		/// lifetime is dereferenced without a check, so it must not be null.
		/// </summary>
		public void RC(Action<OCB> handler, RC lifetime)
		{
			XNE.CollectDataSubscription subscription = new XNE.CollectDataSubscription();
			subscription.handler = handler;
			subscription.owner = this;
			if (ZF.AB(this.collectData, subscription.handler, "Trying to subscribe to Network.CollectData twice.", new object[0]))
			{
				return;
			}
			this.collectData += subscription.handler;
			lifetime.WJ(new Action(subscription.Unsubscribe));
		}

		/// <summary>
		/// Same pattern as RC, for the per-batch messagesReceived listeners raised from
		/// OnDataReceived.
		/// </summary>
		public void SC(Action<GXF[]> handler, RC lifetime)
		{
			XNE.MessagesReceivedSubscription subscription = new XNE.MessagesReceivedSubscription();
			subscription.handler = handler;
			subscription.owner = this;
			if (ZF.AB(this.messagesReceived, subscription.handler, "Trying to subscribe to Network.MessagesReceived twice.", new object[0]))
			{
				return;
			}
			this.messagesReceived += subscription.handler;
			lifetime.WJ(new Action(subscription.Unsubscribe));
		}

		/// <summary>
		/// Same pattern as RC. These listeners run at the very end of Dispose.
		/// </summary>
		public void TC(Action<OCB> handler, RC lifetime)
		{
			XNE.DisposingSubscription subscription = new XNE.DisposingSubscription();
			subscription.handler = handler;
			subscription.owner = this;
			if (ZF.AB(this.networkDisposing, subscription.handler, "Trying to subscribe to Network.NetworkDisposing twice.", new object[0]))
			{
				return;
			}
			this.networkDisposing += subscription.handler;
			lifetime.WJ(new Action(subscription.Unsubscribe));
		}

		/// <summary>
		/// Same pattern as RC. These listeners run from Fail.
		/// </summary>
		public void UC(Action<OCB> handler, RC lifetime)
		{
			XNE.FailedSubscription subscription = new XNE.FailedSubscription();
			subscription.handler = handler;
			subscription.owner = this;
			if (ZF.AB(this.networkFailed, subscription.handler, "Trying to subscribe to Network.NetworkFailed twice.", new object[0]))
			{
				return;
			}
			this.networkFailed += subscription.handler;
			lifetime.WJ(new Action(subscription.Unsubscribe));
		}

		/// <summary>
		/// QC never stores duplicates, so one Remove clears the handler. An emptied list is
		/// dropped, so later messages of that type take the ignored path in DispatchMessage.
		/// </summary>
		public void WC<A>(Action<A> handler) where A : GXF
		{
			if (this.handlers == null)
			{
				return;
			}
			Type messageType = typeof(A);
			if (!this.handlers.ContainsKey(messageType))
			{
				return;
			}
			ArrayList arrayList = this.handlers[messageType];
			arrayList.Remove(handler);
			if (arrayList.Count == 0)
			{
				this.handlers.Remove(messageType);
			}
		}

		/// <summary>
		/// Subtracting can never remove the no-op delegate the field starts with, so invoking the
		/// field stays valid after every handler is gone.
		/// </summary>
		public void XC(Action<OCB> handler)
		{
			this.collectData -= handler;
		}

		public void YC(Action<GXF[]> handler)
		{
			this.messagesReceived -= handler;
		}

		public void ZC(Action<OCB> handler)
		{
			this.networkDisposing -= handler;
		}

		public void AD(Action<OCB> handler)
		{
			this.networkFailed -= handler;
		}

		/// <summary>
		/// Walks the list from last to first, so a handler that removes itself during dispatch does
		/// not shift entries not yet visited. For example, with [h0, h1, h2], if h2 removes itself
		/// at index 2, index 1 still holds h1.
		/// </summary>
		private void DispatchMessage(GXF message)
		{
			if (message == null)
			{
				return;
			}
			if (this.handlers == null)
			{
				this.LogIgnored("Ignoring ", message);
				return;
			}
			Type messageType = message.GetType();
			if (!this.handlers.ContainsKey(messageType))
			{
				this.LogIgnored("Ignoring ", message);
				return;
			}
			ArrayList arrayList = this.handlers[messageType];
			int num = arrayList.Count - 1;
			while (num >= 0)
			{
				object method = arrayList[num];
				// Each stored entry is a boxed Action<A>. The matcher receives it together with
				// the message.
				this.messageMatcher.AB(message, method);
				num--;
			}
		}

		/// <summary>
		/// The list is swapped out before the callbacks run. A callback that calls OC with onSent
		/// then adds to the fresh list, which runs at the next flush, and the list being iterated
		/// is never changed.
		/// </summary>
		private void FlushPendingCallbacks()
		{
			if (this.pendingCallbacks.Count == 0)
			{
				return;
			}
			List<Action> pending = this.pendingCallbacks;
			this.pendingCallbacks = new List<Action>(pending.Count);
			pending.ForEach(XNE.InvokeCallback);
			pending.Clear();
		}

		private void LogIgnored(string prefix, GXF message)
		{
		}

		/// <summary>
		/// Session startup via OB is deferred through BJ.AB(0.1f) rather than run inside the room's
		/// connect event.
		/// </summary>
		private void OnConnected()
		{
			BJ.AB(0.1f).BB(new Action(this.OnConnectDelayElapsed));
		}

		/// <summary>
		/// Untracking first removes this instance's handlers from the message before Fail runs.
		/// </summary>
		private void OnMessageFailed(HXF message)
		{
			this.UntrackMessage(message);
			this.Fail();
		}

		/// <summary>
		/// QYF.KB is reset every late update and set from the channel only on frames that actually
		/// send.
		/// </summary>
		private void OnLateUpdate()
		{
			QYF.KB = 0;
			if (!this.sendRequested && !this.sendThrottle.FB(this.DC))
			{
				return;
			}
			this.sendRequested = false;
			this.collectData(this);
			// When the channel's KB is still 0 after collection, an OME is queued so the flush has
			// something to send.
			if (this.messageChannel.KB == 0)
			{
				this.OC<OME>(new OME());
			}
			QYF.KB = this.messageChannel.KB;
			this.LC();
		}

		/// <summary>
		/// Stops the frame pump, calls OB on the channel and PB on the session, then notifies
		/// listeners. It does not call Dispose.
		/// </summary>
		private void Fail()
		{
			Dalvitro.Unity.TTT.Runtime.ZC.UC.HB -= this.OnUpdate;
			Dalvitro.Unity.TTT.Runtime.ZC.UC.GB -= this.OnLateUpdate;
			this.messageChannel.OB();
			this.session.PB();
			this.networkFailed(this);
		}

		/// <summary>
		/// Runs once per frame: room first, then the channel, then the send interval is refreshed
		/// for this frame's late update.
		/// </summary>
		private void OnUpdate()
		{
			this.room.FC();
			this.messageChannel.NB();
			this.DC = this.room.LC();
		}

		private void HandleGS(GS a)
		{
			this.transport.NB();
		}

		private void HandleHS(HS a)
		{
			this.transport.LB();
		}

		/// <summary>
		/// Each message is dispatched on its own first. The whole batch, including any null entries
		/// that DispatchMessage skipped, goes to messagesReceived only when it is non-empty.
		/// </summary>
		private void OnDataReceived(GYF data)
		{
			GXF[] array = this.dataFactory.AB(data.KB);
			GXF[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				GXF message = array2[i];
				this.DispatchMessage(message);
			}
			if (array.Length > 0)
			{
				this.messagesReceived(array);
			}
		}

		/// <summary>
		/// Failure (WD) and timeout (XD) both route to OnMessageFailed. Success (UD) and VD only
		/// untrack, and untracking removes all four hooks.
		/// </summary>
		private void TrackMessage(HXF message)
		{
			message.WD += this.OnMessageFailed;
			message.XD += this.OnMessageFailed;
			message.UD += this.UntrackMessage;
			message.VD += this.UntrackMessage;
		}

		private void UntrackMessage(HXF message)
		{
			message.UD -= this.UntrackMessage;
			message.VD -= this.UntrackMessage;
			message.WD -= this.OnMessageFailed;
			message.XD -= this.OnMessageFailed;
		}

		private void OnConnectDelayElapsed()
		{
			this.session.OB();
		}

		/// <summary>
		/// These no-op defaults let the event fields be invoked without null checks.
		/// </summary>
		private static void NoOpCollectData(OCB network)
		{
		}

		private static void NoOpMessagesReceived(GXF[] messages)
		{
		}

		private static void NoOpDisposing(OCB network)
		{
		}

		private static void NoOpFailed(OCB network)
		{
		}

		private static void InvokeCallback(Action callback)
		{
			callback();
		}

		private readonly RYF room;

		private readonly FME messageMatcher;

		private readonly FLE responseWaiter;

		private readonly ZKE requestTracker;

		private readonly RHE session;

		private readonly NYF messageChannel;

		private readonly TC subscriptions;

		private readonly SWF sendThrottle;

		private readonly KXF transport;

		private readonly ZME statusMonitor;

		private readonly IXF dataFactory;

		/// <summary>
		/// Null until the first QC call, and cleared again by Dispose.
		/// </summary>
		private Dictionary<Type, ArrayList> handlers;

		private Action<OCB> collectData = new Action<OCB>(XNE.NoOpCollectData);

		private List<Action> pendingCallbacks;

		private bool disposed;

		/// <summary>
		/// Set by MC and cleared by the late update that acts on it.
		/// </summary>
		private bool sendRequested;

		private Action<GXF[]> messagesReceived = new Action<GXF[]>(XNE.NoOpMessagesReceived);

		private Action<OCB> networkDisposing = new Action<OCB>(XNE.NoOpDisposing);

		private Action<OCB> networkFailed = new Action<OCB>(XNE.NoOpFailed);

		private float interval;

		private bool isActive;

		private sealed class StatusSubscription
		{
			public XNE owner;

			public Action<ZWF> onStatus;

			public Action onDone;

			public void Unsubscribe()
			{
				this.owner.statusMonitor.ZW(this.onStatus, this.onDone);
			}
		}

		/// <summary>
		/// Adapts parameterless callbacks to the Action&lt;HXF&gt; shape of the message events.
		/// </summary>
		private sealed class MessageCallbacks<A> where A : HXF
		{
			public Action onSuccess;

			public Action onFailure;

			public Action onTimeout;

			public void InvokeSuccess(HXF message)
			{
				this.onSuccess();
			}

			public void InvokeFailure(HXF message)
			{
				this.onFailure();
			}

			public void InvokeTimeout(HXF message)
			{
				this.onTimeout();
			}
		}

		private sealed class HandlerSubscription<A> where A : GXF
		{
			public XNE owner;

			public Action<A> handler;

			public void Unsubscribe()
			{
				this.owner.WC<A>(this.handler);
			}
		}

		private sealed class CollectDataSubscription
		{
			public XNE owner;

			public Action<OCB> handler;

			public void Unsubscribe()
			{
				this.owner.XC(this.handler);
			}
		}

		private sealed class MessagesReceivedSubscription
		{
			public XNE owner;

			public Action<GXF[]> handler;

			public void Unsubscribe()
			{
				this.owner.YC(this.handler);
			}
		}

		private sealed class DisposingSubscription
		{
			public XNE owner;

			public Action<OCB> handler;

			public void Unsubscribe()
			{
				this.owner.ZC(this.handler);
			}
		}

		private sealed class FailedSubscription
		{
			public XNE owner;

			public Action<OCB> handler;

			public void Unsubscribe()
			{
				this.owner.AD(this.handler);
			}
		}

		/// <summary>
		/// Both handlers do nothing once lifetime.XJ is true. A failure also calls owner.Fail when
		/// failNetwork is set.
		/// </summary>
		private sealed class RequestCallbacks<A> where A : DBB
		{
			public TC lifetime;

			public XNE owner;

			public Action onResponse;

			public Action onFailure;

			public bool failNetwork;

			public void HandleFailure()
			{
				if (this.lifetime.XJ)
				{
					return;
				}
				ZF.BB(this.onFailure);
				if (this.failNetwork)
				{
					this.owner.Fail();
				}
			}

			public void HandleResponse()
			{
				if (this.lifetime.XJ)
				{
					return;
				}
				this.onResponse();
			}
		}
	}

	/// <summary>
	/// A message whose payload is a PME. The byte-array constructor reads the PME from offset 0 of
	/// the data, and TD serialises it through DNE.
	/// </summary>
	public sealed class YNE : AFE
	{
		public override byte RD
		{
			get
			{
				return 3;
			}
		}

		public PME VG
		{
			get
			{
				return this.matchInfo;
			}
			private set
			{
				this.matchInfo = value;
			}
		}

		public YNE(PME info)
		{
			this.VG = info;
		}

		public YNE(byte[] data)
		{
			DME dme = new DME(data, 0);
			this.VG = new PME(dme);
		}

		public override string ToString()
		{
			return XJ.BB("[HostStartsMatch-> {0}]", new object[]
			{
				this.VG
			});
		}

		protected override byte[] TD()
		{
			return DNE.CNE.EB(DNE.AB(this.VG));
		}

		private PME matchInfo;
	}

	/// <summary>
	/// Builds an XNE from a UME data factory, a VME matcher and an FZF transport over the two
	/// endpoints, always with the same fixed room id.
	/// </summary>
	public sealed class AOE : ZNE
	{
		public static uint AB;

		public XNE BB(System.Net.IPEndPoint localEndPoint, System.Net.IPEndPoint remoteEndPoint)
		{
			UME dataFactory = new UME();
			VME messageMatcher = new VME();
			FZF transport = new FZF(localEndPoint, remoteEndPoint);
			return new XNE(transport, dataFactory, messageMatcher, 3498193412u);
		}
	}
	public interface AEE
	{
		bool KB
		{
			get;
		}

		XEB LB
		{
			get;
		}

		bool MB
		{
			set;
		}

		byte NB
		{
			get;
		}

		IG OB
		{
			get;
		}

		IG PB
		{
			get;
		}

		IG QB
		{
			get;
		}

		IG? RB
		{
			set;
		}

		byte SB
		{
			get;
		}

		bool TB
		{
			get;
		}

		void UB();

		void VB();

		void WB();

		XEB XB(float start, float end);

		void YB(byte index, Action onComplete = null);

		void ZB(Action onComplete = null);

		void AC();

		void BC();

		void CC(Vector3 position);
	}
	public interface AKE : WDD, IDisposable
	{
		event Action TE;

		event Action<byte> UE;

		void VE();

		void WE(Vector3 position);
	}
	public interface ANE
	{
		DNE.CNE CB(bool value);

		DNE.CNE CB(byte value);

		DNE.CNE CB(byte[] value);

		DNE.CNE CB(XZ value);

		DNE.CNE CB(uint value);

		DNE.CNE CB(float value);

		DNE.CNE CB(IG value);

		DNE.CNE CB(short value);

		DNE.CNE CB(string value);

		DNE.CNE CB(ushort value);

		DNE.CNE CB(Vector3 value);

		DNE.CNE CB(Vector3 value, byte precision);

		byte[] DB();
	}
	public interface BDE : IDisposable
	{
		XEB AO
		{
			get;
		}

		bool BO
		{
			get;
		}

		Vector3 CO
		{
			get;
		}

		void DO();

		void EO();

		void FO();

		void DN();

		XEB GO(float start, float end);

		XEB GO(IG target);

		void HO(byte index, Action onComplete);

		void IO(Action onComplete);

		void JO(IG target);
	}
	public interface EDE : IDisposable
	{
		void EB();

		void FB();

		void GB();
	}
	/// <summary>
	/// Used by DispatchMessage, which calls AB once for each registered handler object with the
	/// received message.
	/// </summary>
	public interface FME
	{
		void AB(GXF message, object handler);
	}
	public interface GKE
	{
		byte JE
		{
			get;
		}

		byte KE
		{
			get;
		}

		byte LE
		{
			get;
		}

		byte ME
		{
			get;
		}
	}
	public interface HDE
	{
		float BB
		{
			get;
		}

		XEB CB(float start, float end);
	}
	public interface HJQ : IDisposable
	{
		void FB();
	}
	public interface JIE
	{
		void LB();

		float MB(DateTime start, DateTime end);

		void NB(ushort id);

		void OB(GME item);

		void PB(GME item);

		void QB();

		void RB();

		void SB(GME item, float time);

		void TB(GME item);
	}
	public interface MIE
	{
		void RD();

		void SD();

		void TD();

		void UD();

		void VD();

		void WD();

		void XD();

		void YD();

		void ZD();
	}
	public interface NDE : IDisposable
	{
		float NO
		{
			get;
		}

		void MN(int index);

		void DN(Action onComplete);

		void NN();

		void TL();

		void MK();
	}
	public interface OIE : WDD, IDisposable
	{
		void DE();

		void EE();

		void FE();

		void GE();

		void HE();
	}
	public interface QHE
	{
		OCB HB
		{
			get;
		}

		bool IB
		{
			get;
		}

		int JB
		{
			get;
		}

		uint KB
		{
			get;
		}

		void LB();

		void MB(MHE item);
	}
	public interface SAQ
	{
		Vector3 GN
		{
			get;
			set;
		}

		void HN(Action onComplete = null);

		void NK(Action onComplete = null);

		void TL(Action onComplete = null);

		void Dispose();
	}
	public interface SCE
	{
		LAD TN
		{
			get;
		}

		bool UN
		{
			get;
		}

		bool VN
		{
			get;
		}

		DY WN
		{
			get;
		}

		DY XN
		{
			get;
		}
	}
	public interface TBE : IDisposable
	{
		void MN(int index);

		void NN();

		void TL();

		void MK();
	}
	public enum XEE
	{
		AB,
		BB,
		CB,
		DB,
		EB,
		FB
	}
	public interface YJE
	{
		void LB();

		void MB(ushort id);

		void NB(GME item);

		void OB(GME item);

		void PB();

		void QB();

		void RB(GME item);

		void SB(GME item);
	}
	/// <summary>
	/// Implemented by AOE: builds a network instance for a local and a remote endpoint.
	/// </summary>
	public interface ZNE
	{
		XNE BB(System.Net.IPEndPoint localEndPoint, System.Net.IPEndPoint remoteEndPoint);
	}
}
