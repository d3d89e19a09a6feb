using Dalvitro.Unity.TTT.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;

namespace A {
  /// <summary>
  /// Replicated Game API.
  /// </summary>
  [NJF(OJF.Hide, "/logs/network.log", false, "")]
  public sealed class HNE : JBB, IDisposable {
    #region Fields

    private readonly HLF _sender;
    private readonly PLE _dispatcher;
    private readonly PKE _setFactory;
    private readonly JKE _requestFactory;
    private readonly BHE _keepAlive;
    private readonly DLF _receiver;
    private readonly VC _sessionManager;
    private readonly IJF _idHandler;
    private readonly AKF _reliableTransport;
    private readonly JME _playerList;
    private readonly YJF _serializer;
    private Dictionary<Type, ArrayList> _subscriptions;
    private Action<JBB> _collectData;
    private List<Action> _sendQueue;
    private bool _disposing;
    private bool _collectRequested;
    private Action<WJF[]> _messagesReceived;
    private Action<JBB> _networkDisposing;
    private Action<JBB> _networkFailed;
    private float _currentTime;
    private bool _running;

    #endregion

    #region .ctor, Properties

    public HNE(
      AKF reliableTransport,
      YJF serializer,
      PLE dispatcher,
      UInt32 protocolVersion) {
      // Every event delegate starts as a no-op so invoking it never needs a null check, even with
      // no subscribers.
      _collectData = (_) => {};
      _messagesReceived = (_) => {};
      _networkDisposing = (_) => {};
      _networkFailed = (_) => {};
      _reliableTransport = reliableTransport;
      _dispatcher = dispatcher;
      _serializer = serializer;
      _sessionManager = new VC();
      // The sender, receiver and player list all share this one sender, so it must be built before
      // them.
      _sender = new HLF(reliableTransport, protocolVersion);
      _receiver = new DLF(_sender, serializer);
      _sendQueue = new List<Action>();
      _idHandler =
          new IJF(()=>UnityEngine.Time.frameCount);
      // The keep-alive calls Dispose on this network when it gives up, so its lifetime ends the
      // whole session.
      _keepAlive = new BHE(this, () => Dispose());
      _playerList = new JME(_sessionManager, _sender);
      _sender.GC += OnConnectionLost;
      _sender.JC += OnPacketReceived;
      // Session events drive the transport: SS services it and RS resets it, each registered
      // against the session manager.
      BD.AD.WC<SS>(ServiceTransport, _sessionManager);
      BD.AD.WC<RS>(ResetTransport, _sessionManager);
      BD.WC.HB += OnUpdate;
      BD.WC.GB += OnLateUpdate;
      // Running is set only once every subscription above is in place.
      CC = true;
      _requestFactory = new JKE(this);
      _setFactory = new PKE(this);
    }

    /// <summary>
    /// Id of authority / leader of this room.
    /// </summary>
    public uint BC {
      get {
        return _keepAlive.NB;
      }
      set {
        _keepAlive.NB = value;
      }
    }

    /// <summary>
    /// Time of the last network update.
    /// </summary>
    public float DC {
      get {
        return _currentTime;
      }
      private set {
        _currentTime = value;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="HNE"/> is running.
    /// </summary>
    public bool CC {
      get {
        return _running;
      }
      private set {
        _running = value;
      }
    }

    #endregion

    #region PublicMethods

    /// <summary>
    /// Disposes network (when Unity quits for example.)
    /// </summary>
    public void Dispose() {
      // Running drops to false even on a repeated call, but the teardown below runs only once.
      CC = false;
      if (_disposing) return;
      // The flag is set before the last flush, so a Dispose reached from inside its send callbacks
      // or the keep-alive returns at the guard.
      _disposing = true;

      _receiver.OB();
      // The final message is queued and flushed before the transport is disposed below.
      this.OC(new XJE());
      LC();

      _sessionManager.Dispose();

      TL.IB("**** **** ***** Network.Dispose *****  **** ****");

      BD.WC.HB -= OnUpdate;
      BD.WC.GB -= OnLateUpdate;
      _sender.JC -= OnPacketReceived;
      _receiver.Dispose();
      _sendQueue.Clear();
      ((IDisposable)_reliableTransport).Dispose();
      _keepAlive.Dispose();
      // Clearing subscriptions makes later received messages fall through to the ignore path in
      // PerformContentCallbacks.
      _subscriptions = null;
      _collectData = null;

      // Disposing listeners are notified last, after every resource is released.
      _networkDisposing(this);
    }

    /// <summary>
    /// Sends a request and waits for its answer within the given time.
    /// </summary>
    public void EC(XZ request, float timeout, Action callbackSuccess = null, Action callbackFail = null) {
      var sequence = new CKE(this, request, timeout, callbackSuccess, callbackFail);
      sequence.GB();
    }

    /// <summary>
    /// Sends a request to seize the authority in the room.
    /// </summary>
    public void FC() {
      _keepAlive.QB();
    }

    /// <summary>
    /// Causes a <c>Dispose</c>, regardless of condition.
    /// </summary>
    public void GC() {
      Dispose();
    }

    /// <summary>
    /// Sends a join request to the authority.
    /// </summary>
    public void HC(UInt32? authorityId = null) {
      // The join request is sent first; a given authority id only overrides the stored leader
      // afterwards.
      _keepAlive.RB();
      if (authorityId.HasValue) {
        _keepAlive.NB = authorityId.Value;
      }
    }

    public PBB<TRequest> IC<TRequest>(Action<TRequest> callback = null) where TRequest : XZ {
      return _setFactory.CB<TRequest>(callback);
    }

    public KBB JC(XJF message) {
      return _requestFactory.CB(message);
    }

    public MBB JC(XZ request) {
      return _requestFactory.CB(request);
    }

    public OBB<TMessage> KC<TMessage>(Action<TMessage> callback = null) where TMessage : WJF {
      return _setFactory.BB<TMessage>(callback);
    }

    /// <summary>
    /// Flushes outgoing messages and invokes the send callbacks.
    /// </summary>
    public void LC() {
      _receiver.LB();
      // Send callbacks run only after the receiver's flush, so "flushed" callbacks never fire
      // before their message is out.
      NextFrame();
    }

    /// <summary>
    /// Requests data collection on the next late update.
    /// </summary>
    public void MC() {
      _collectRequested = true;
    }

    /// <summary>
    /// Finds a player.
    /// </summary>
    /// <param name="callbackPlayer"></param>
    /// <param name="callbackFail"></param>
    /// <param name="lifetime"></param>
    public void NC(Action<PJF> callbackPlayer, Action callbackFail = null, TC lifetime = null) {
      if (lifetime != null) {
        // With a lifetime, the player callbacks are removed when that lifetime ends.
        lifetime.BJ(() => _playerList.NV(callbackPlayer, callbackFail));
      }

      _playerList.MV(callbackPlayer, callbackFail);

      _playerList.FL();
    }

    /// <summary>
    /// Sends a message.
    /// </summary>
    public void OC<TMessage>(TMessage message) where TMessage : WJF {
      if (_sender == null) {
        TL.JB("Can't send message as network not configured.");
        return;
      }

      // Messages that are not XJF have no delivery events, so they are queued without dependency
      // tracking or a collect request.
      var directMessage = message as XJF;
      if (directMessage == null) {
        _receiver.MB(message);
        return;
      }

      var cascadingMessage = directMessage as RKE;
      if (cascadingMessage != null) {
        // Cascading messages get internal failure hooks that tear the network down when the
        // message fails or hits its destination event XD.
        DependSequence(directMessage);
      }

      _receiver.MB(directMessage);
      // Queuing a direct message forces a collect and flush on the next late update.
      MC();
    }

    /// <summary>
    /// Sends message with callback that triggers after the message was flushed.
    /// </summary>
    /// <param name="message"></param>
    /// <param name="callback"></param>
    public void OC<TMessage>(TMessage message, Action callback) where TMessage : WJF {
      // Queued callbacks run in order on the next flush, whether or not this particular message is
      // in it.
      if (callback != null) _sendQueue.Add(callback);

      this.OC(message);
    }

    /// <summary>
    /// Sends a message and subscribes its success, failure, and destination.
    /// </summary>
    /// <param name="message"></param>
    /// <param name="callbackSuccess"></param>
    /// <param name="callbackFail"></param>
    /// <param name="callbackDestination"></param>
    public void PC<TMessage>(
      TMessage message,
      Action callbackSuccess = null,
      Action callbackFail = null, 
      Action callbackDestination = null)
      where TMessage : XJF {
      if (callbackSuccess != null) message.UD += _ => callbackSuccess();
      if (callbackFail != null) message.WD += _ => callbackFail();
      if (callbackDestination != null) message.XD += _ => callbackDestination();

      this.OC(message);
    }

    /// <summary>
    /// Sends a message and subscribes its success, failure, and destination.
    /// Invoked callbacks on these cases take message instance.
    /// </summary>
    /// <param name="message"></param>
    /// <param name="callbackSuccess"></param>
    /// <param name="callbackFail"></param>
    /// <param name="callbackDestination"></param>
    public void PC<TMessage>(
      TMessage message,
      Action<XJF> callbackSuccess = null,
      Action<XJF> callbackFail = null,
      Action<XJF> callbackDestination = null)
      where TMessage : XJF {
      if (callbackSuccess != null) message.UD += callbackSuccess;
      if (callbackFail != null) message.WD += callbackFail;
      if (callbackDestination != null) message.XD += callbackDestination;
      
      this.OC(message);
    }

    /// <summary>
    /// Subscribes a callback for received messages of a type.
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="lifetime"></param>
    public void QC<TMessage>(Action<TMessage> callback, TC lifetime = null) where TMessage : WJF {
      if (_subscriptions == null) {
        _subscriptions = new Dictionary<Type, ArrayList>();
      }
      var type = typeof(TMessage);
      ArrayList messageList;
      if (_subscriptions.ContainsKey(type)) {
        messageList = _subscriptions[type];
      } else {
        messageList = new ArrayList();
        _subscriptions.Add(type, messageList);
      }
      // A callback already listed for this type is ignored, so duplicate subscriptions never
      // double-dispatch.
      if (messageList.Contains(callback)) return;

      messageList.Add(callback);
      if (lifetime != null) {
        lifetime.BJ(() => WC(callback));
      }
    }

    /// <summary>
    /// Subscription for <c>Network.CollectData</c>.
    /// </summary>
    public void RC(Action<JBB> callback, TC lifetime) {
      // A duplicate callback is rejected here, so one subscriber cannot be invoked twice per
      // event.
      if (HG.AB(_collectData, callback, "Trying to subscribe to Network.CollectData twice.")) return;
      _collectData += callback;
      lifetime.BJ(() => XC(callback));
    }

    /// <summary>
    /// Subscription for <c>Network.MessagesReceived</c>.
    /// </summary>
    public void SC(Action<WJF[]> callback, TC lifetime) {
      if (HG.AB(_messagesReceived, callback, "Trying to subscribe to Network.MessagesReceived twice.")) return;
      _messagesReceived += callback;
      lifetime.BJ(() => YC(callback));
    }

    /// <summary>
    /// Subscription for <c>Network.NetworkDisposing</c>.
    /// </summary>
    public void TC(Action<JBB> callback, TC lifetime) {
      if (HG.AB(_networkDisposing, callback, "Trying to subscribe to Network.NetworkDisposing twice.")) return;
      _networkDisposing += callback;
      lifetime.BJ(() => ZC(callback));
    }

    /// <summary>
    /// Subscription for <c>Network.NetworkFailed</c>.
    /// </summary>
    public void UC(Action<JBB> callback, TC lifetime) {
      if (HG.AB(_networkFailed, callback, "Trying to subscribe to Network.NetworkFailed twice.")) return;
      _networkFailed += callback;
      lifetime.BJ(() => AD(callback));
    }

    /// <summary>
    /// Unsubscribes from a subscribed callback.
    /// </summary>
    /// <param name="callback"></param>
    public void WC<TMessage>(Action<TMessage> callback) where TMessage : WJF {
      if (_subscriptions == null) return;
      var type = typeof(TMessage);
      if (!_subscriptions.ContainsKey(type)) return;

      var messageList = _subscriptions[type];
      messageList.Remove(callback);

      // Empty lists are removed so a type with no subscribers takes the ignore path.
      if (messageList.Count == 0) {
        _subscriptions.Remove(type);
      }
    }

    /// <summary>
    /// Cancel Subscription for <c>Network.CollectData</c>.
    /// </summary>
    /// <param name="callback"></param>
    public void XC(Action<JBB> callback) {
      _collectData -= callback;
    }

    /// <summary>
    /// Cancel Subscription for <c>Network.MessagesReceived</c>.
    /// </summary>
    /// <param name="callback"></param>
    public void YC(Action<WJF[]> callback) {
      _messagesReceived -= callback;
    }

    /// <summary>
    /// Cancel Subscription for <c>Network.NetworkDisposing</c>.
    /// </summary>
    /// <param name="callback"></param>
    public void ZC(Action<JBB> callback) {
      _networkDisposing -= callback;
    }

    /// <summary>
    /// Cancel Subscription for <c>Network.NetworkFailed</c>.
    /// </summary>
    /// <param name="callback"></param>
    public void AD(Action<JBB> callback) {
      _networkFailed -= callback;
    }

    #endregion

    #region HelperMethods

    /// <summary>
    /// Performs the content callbacks that come with a message.
    /// </summary>
    private void PerformContentCallbacks(WJF message) {
      if (message == null) return;

      if (_subscriptions == null) {
        LogNotFound("Ignoring ", message);
        return;
      }
      Type type = message.GetType();
      if (!_subscriptions.ContainsKey(type)) {
        LogNotFound("Ignoring ", message);
        return;
      }

      ArrayList messageList = _subscriptions[type];
      // Iterating backwards lets a subscriber unsubscribe itself during dispatch without skipping
      // the next entry.
      for (int i = messageList.Count - 1; i >= 0; i--) {
        object messageInstance = messageList[i];
        _dispatcher.AB(message, messageInstance);
      }
    }

    /// <summary>
    /// Invokes callbacks for message successfully sent.
    /// </summary>
    private void NextFrame() {
      if (_sendQueue.Count == 0) return;

      // The queue is swapped out before invoking, so callbacks that send with a new callback add
      // to the fresh list rather than the one being iterated.
      var sendQueue = _sendQueue;

      _sendQueue = new List<Action>(sendQueue.Count);

      sendQueue.ForEach((action) => action());

      sendQueue.Clear();
    }

    /// <summary>
    /// Default logger when no callback has been subscribed on it.
    /// </summary>
    private void LogNotFound(string message, WJF type) {
    }

    private void OnConnectionLost() {
      // Reconnection is deferred by 0.1 seconds instead of running inside the sender's event.
      NJ.AB(0.1f).BB(() => _keepAlive.OB());
    }

    private void OnDependedMessageFailed(XJF directMessage) {
      ReleaseDependSequence(directMessage);
      FailedHandler();
    }

    private void OnLateUpdate() {
      // The counter is zeroed every late update and set again only when a collect actually runs.
      GLF.KB = 0;
      // Collection runs when explicitly requested or when the id handler's check against the last
      // update time passes; otherwise the frame is skipped.
      if (!_collectRequested && !_idHandler.FB(DC)) {
        return;
      }
      _collectRequested = false;

      _collectData(this);

      // When nothing was queued, an empty YLE message is sent so every collect still emits a
      // packet.
      if (_receiver.KB == 0) {
        this.OC(new YLE());
      }

      GLF.KB = _receiver.KB;

      LC();
    }

    private void FailedHandler() {
      // Failure stops the update loop but leaves disposal to the failure listeners.
      BD.WC.HB -= OnUpdate;
      BD.WC.GB -= OnLateUpdate;
      _receiver.OB();
      _keepAlive.PB();

      _networkFailed(this);
    }

    private void OnUpdate()
    {
      _sender.FC();
      _receiver.NB();
      // The last network update time is refreshed every frame after the sender and receiver have
      // been serviced.
      DC = _sender.LC();
    }

    private void ResetTransport(RS evt) {
      _reliableTransport.NB();
    }

    private void ServiceTransport(SS evt) {
      _reliableTransport.LB();
    }

    private void OnPacketReceived(WKF packet) {
      WJF[] receivedMessages = _serializer.AB(packet.KB);

      foreach (var childMessage in receivedMessages) {
        PerformContentCallbacks(childMessage);
      }

      // Received listeners are not called for packets that decode to no messages.
      if (receivedMessages.Length > 0) {
        _messagesReceived(receivedMessages);
      }
    }

    /// <summary>
    /// Subscribe inner events of a cascading message.
    /// </summary>
    /// <param name="directMessage"></param>
    private void DependSequence(XJF directMessage) {
      directMessage.WD += OnDependedMessageFailed;
      directMessage.XD += OnDependedMessageFailed;
      // Both success and the VD event only remove the internal hooks, without failing the network.
      directMessage.UD += ReleaseDependSequence;
      directMessage.VD += ReleaseDependSequence;
    }

    /// <summary>
    /// Dispose these internal events.
    /// </summary>
    /// <param name="directMessage"></param>
    private void ReleaseDependSequence(XJF directMessage) {
      // All four hooks are removed together, so whichever event fires first detaches the others.
      directMessage.UD -= ReleaseDependSequence;
      directMessage.VD -= ReleaseDependSequence;
      directMessage.WD -= OnDependedMessageFailed;
      directMessage.XD -= OnDependedMessageFailed;
    }

    #endregion
  }
}
