using Dalvitro.Unity.TTT.Runtime;
namespace A
{
  using System;

  /// <summary>Sends a message about an entity until it is acknowledged or the time runs out.</summary>
  public sealed class AcknowledgedRequest
  {
    private readonly EntityMessage message;
    private readonly VC subscriptions;
    private readonly Action onAcknowledged;
    private readonly Action onExpired;
    private readonly JBB mediator;
    private readonly AH timer;

    /// <summary>Initializes a new object.</summary>
    /// <param name="mediator">The mediator.</param>
    /// <param name="entity">The entity.</param>
    /// <param name="duration">The countdown duration.</param>
    /// <param name="onAcknowledged">The action to be invoked when the message has been acknowledged.</param>
    /// <param name="onExpired">The action to be invoked when the expiration has been reached.</param>
    public AcknowledgedRequest(JBB mediator, XZ entity, float duration, Action onAcknowledged, Action onExpired)
    {
      this.mediator = mediator;
      this.onAcknowledged = onAcknowledged;
      this.onExpired = onExpired;

      // Disposing this collection in Detach cancels the mediator-stopped subscription registered
      // just below.
      this.subscriptions = new VC();
      this.timer = new AH(duration, this.OnExpired);
      this.message = new EntityMessage(entity.PD);
      this.message.UD += this.OnReceived;
      this.message.WD += this.OnFailed;
      this.message.XD += this.OnLost;
      mediator.UC(this.OnMediatorStopped, this.subscriptions);
    }

    /// <summary>Starts the countdown and sends the message.</summary>
    public void Start()
    {
      this.timer.MB();

      this.mediator.OC(this.message);
      this.mediator.MC();
    }

    private void OnReceived(XJF item)
    {
      this.Detach();
      HG.BB(this.onAcknowledged);
    }

    private void OnFailed(XJF item)
    {
      this.Resend();
    }

    private void OnLost(XJF item)
    {
      this.Resend();
    }

    private void OnMediatorStopped(JBB source)
    {
      // BE runs on the message before detaching, so a stopped mediator holds no pending send;
      // onExpired is not raised on this path.
      this.message.BE();
      this.Detach();
    }

    private void OnExpired()
    {
      // The message is withdrawn before the expiry callback runs, so a late acknowledgement cannot
      // follow it.
      this.message.BE();
      this.Detach();
      HG.BB(this.onExpired);
    }

    /// <summary>Sends the message again.</summary>
    private void Resend()
    {
      // Below 0.1 seconds left, a resend could not finish before expiry, so failure and loss are
      // simply left to the timer.
      if (this.timer.JB < 0.1F)
      {
        return;
      }

      this.mediator.OC(this.message);
      this.mediator.MC();
    }

    /// <summary>Removes all event handlers and disposes of the countdown.</summary>
    private void Detach()
    {
      this.subscriptions.Dispose();
      this.message.UD -= this.OnReceived;
      this.message.WD -= this.OnFailed;
      this.message.XD -= this.OnLost;

      UJ.AB(this.timer);
    }
  }

  /// <summary>Creates requests that wait for an answering event.</summary>
  public sealed class RequestFactory
  {
    private readonly JBB mediator;
    private uint sequence;

    /// <summary>Initializes a new object.</summary>
    /// <param name="mediator">The mediator.</param>
    public RequestFactory(JBB mediator)
    {
      this.mediator = mediator;
    }

    /// <summary>Initializes a new object.</summary>
    /// <param name="target">The event to send.</param>
    /// <returns>A new object.</returns>
    public KBB ForEvent(XJF target)
    {
      return new EventTarget(this.mediator, target);
    }

    /// <summary>Initializes a new object.</summary>
    /// <param name="entity">The entity to send.</param>
    /// <returns>A new object.</returns>
    public MBB ForEntity(XZ entity)
    {
      // Each entity gets the current sequence number before the increment; the uint wraps to 0
      // after 4294967295.
      var number = default(UInt32);

      number = this.sequence;
      this.sequence = this.sequence + 1;

      // The number is stamped onto the entity before any target is built, so the matching in
      // Matches sees the final id.
      entity.QD(number);
      return new EntityTarget(this.mediator, entity);
    }

    /// <summary>Represents requests that come from entities.</summary>
    private sealed class EntityTarget : MBB
    {
      private readonly XZ entity;
      private readonly JBB mediator;

      /// <summary>Initializes a new object.</summary>
      /// <param name="mediator">The mediator.</param>
      /// <param name="entity">The entity.</param>
      public EntityTarget(JBB mediator, XZ entity)
      {
        this.mediator = mediator;
        this.entity = entity;
      }

      /// <summary>Initializes a new object.</summary>
      /// <param name="action">The action.</param>
      /// <returns>A new object.</returns>
      public LBB DB(Action action)
      {
        return new EventAction<EntityMessage>(this.mediator, this.entity, message => action(), this.Matches);
      }

      /// <summary>Initializes a new object.</summary>
      /// <param name="duration">The countdown duration.</param>
      /// <param name="onExpired">The action to be invoked when the expiration has been reached.</param>
      /// <returns>A new object.</returns>
      public NBB EB(float duration, Action onExpired)
      {
        // The reply needs no handler because the send is made for its acknowledgement and timing
        // alone.
        return new PendingEvent<EntityMessage>(this.mediator, this.entity, message => {}, duration, onExpired, this.Matches);
      }

      /// <summary>Indicates whether the message refers to this entity.</summary>
      /// <param name="message">The message.</param>
      /// <returns><c>true</c> if this object matches; <c>false</c> if not.</returns>
      private bool Matches(EntityMessage message)
      {
        // Replies are told apart only by entity id, so two entities sharing an id would satisfy
        // each other's waits.
        return message.EntityId == this.entity.PD;
      }
    }


    /// <summary>Represents requests that come from events.</summary>
    private sealed class EventTarget : KBB
    {
      private readonly XJF target;
      private readonly JBB mediator;

      /// <summary>Initializes a new object.</summary>
      /// <param name="mediator">The mediator.</param>
      /// <param name="target">The event.</param>
      public EventTarget(JBB mediator, XJF target)
      {
        this.mediator = mediator;
        this.target = target;
      }

      /// <summary>Initializes a new object.</summary>
      /// <param name="action">The action.</param>
      /// <typeparam name="TEvent">The event parameter's type.</typeparam>
      /// <returns>A new object.</returns>
      public LBB CB<TEvent>(Action<TEvent> action) where TEvent : WJF
      {
        return new EventAction<TEvent>(this.mediator, this.target, action);
      }
    }

    private sealed class EventAction<TEvent> : LBB where TEvent : WJF
    {
      private readonly XJF target;
      private readonly Action<TEvent> action;
      private readonly Func<TEvent, Boolean> condition;
      private readonly JBB mediator;

      public EventAction(JBB mediator, XJF target, Action<TEvent> action, Func<TEvent, Boolean> condition = null)
      {
        this.mediator = mediator;
        this.target = target;
        this.action = action;
        this.condition = condition;
      }

      public NBB EB(float duration, Action onExpired)
      {
        return new PendingEvent<TEvent>(this.mediator, this.target, this.action, duration, onExpired, this.condition);
      }
    }

    /// <summary>Sends an event and waits for the answering event.</summary>
    /// <typeparam name="TEvent">The event parameter's type.</typeparam>
    private sealed class PendingEvent<TEvent> : NBB where TEvent : WJF
    {
      private readonly XJF target;
      private readonly VC subscriptions;
      private readonly Action<TEvent> action;
      private readonly JBB mediator;
      private readonly float duration;
      private readonly Action onExpired;
      private readonly Func<TEvent, Boolean> condition;
      private AH expiryTimer;
      private AH retryTimer;

      /// <summary>Initializes a new object.</summary>
      /// <param name="mediator">The mediator.</param>
      /// <param name="target">The event.</param>
      /// <param name="action">The action to be invoked.</param>
      /// <param name="duration">The countdown duration.</param>
      /// <param name="onExpired">The action to be invoked when the expiration has been reached.</param>
      /// <param name="condition">The condition to trigger the action.</param>
      public PendingEvent(JBB mediator, XJF target, Action<TEvent> action, float duration, Action onExpired, Func<TEvent, Boolean> condition = null)
      {
        // A missing condition accepts every event of type TEvent, so the first such event ends the
        // wait.
        this.condition = condition ?? (item => true);
        this.mediator = mediator;
        this.target = target;
        this.action = action;
        this.duration = duration;
        this.onExpired = onExpired;

        this.subscriptions = new VC();
        mediator.TC(this.OnMediatorStopped, this.subscriptions);
        // Both mediator notifications lead to the same teardown, and both subscriptions are
        // dropped with the collection in Detach.
        mediator.UC(this.OnMediatorStopped, this.subscriptions);
      }

      /// <summary>Starts listening for a given event.</summary>
      public void LB()
      {
        this.expiryTimer = new AH(this.duration, this.OnExpired);
        // The retry timer is created here but only started once the target is acknowledged, giving
        // a resend every 0.25 seconds while the answer is awaited.
        this.retryTimer = new AH(0.25F, this.OnRetry);

        this.target.UD += this.OnReceived;
        this.target.VD += this.OnCancelled;
        this.target.WD += this.OnFailed;
        this.target.XD += this.OnLost;

        // The answer subscription goes in before the send, so a reply that arrives at once is
        // still caught.
        this.mediator.QC<TEvent>(this.OnEvent, this.subscriptions);

        this.mediator.OC(this.target);
        this.mediator.MC();
        // The expiry countdown starts after the first send, so the full duration covers the wait
        // for the answer.
        this.expiryTimer.MB();
      }

      private void OnReceived(XJF item)
      {
        retryTimer.MB();
      }

      private void OnCancelled(XJF item)
      {
        Detach();
      }

      private void OnFailed(XJF item)
      {
        Resend();
      }

      private void OnLost(XJF item)
      {
        Resend();
      }

      private void OnMediatorStopped(JBB source)
      {
        // The cancel handler is removed before BE, so the cancellation raised by withdrawing the
        // target does not call Detach twice.
        this.target.VD -= this.OnCancelled;
        this.target.BE();
        Detach();
      }

      private void OnExpired()
      {
        this.target.BE();
        this.retryTimer.NB();

        Detach();
        HG.BB(this.onExpired);
      }

      private void OnEvent(TEvent item)
      {
        // Events failing the condition are ignored and the wait goes on, for example an entity
        // message with another id.
        if (!this.condition(item))
        {
          return;
        }

        this.retryTimer.NB();
        Detach();

        // The action is passed to NJ.BB instead of being called here, after the handlers are
        // already removed.
        NJ.BB(() => this.action(item));
      }

      private void OnRetry()
      {
        Resend();
      }

      private void Resend()
      {
        // Resends stop in the last 0.25 seconds before expiry, which matches the retry interval.
        if (this.expiryTimer.JB > 0.25F)
        {
          this.mediator.OC(this.target);
          this.mediator.MC();
        }
      }

      private void Detach()
      {
        subscriptions.Dispose();
        this.target.UD -= this.OnReceived;
        this.target.VD -= this.OnCancelled;
        this.target.WD -= this.OnFailed;
        this.target.XD -= this.OnLost;

        // Both timers are released, so Detach must run only after LB has created them.
        UJ.AB(this.expiryTimer);
        UJ.AB(this.retryTimer);
      }
    }
  }

  /// <summary>Creates replies that wait for an incoming event before sending a message.</summary>
  public sealed class ReplyFactory
  {
    private readonly JBB mediator;

    /// <summary>Initializes a new object.</summary>
    /// <param name="mediator">The mediator.</param>
    public ReplyFactory(JBB mediator)
    {
      this.mediator = mediator;
    }

    /// <summary>Initializes a new object.</summary>
    /// <param name="action">The action.</param>
    /// <typeparam name="TEvent">The event parameter's type.</typeparam>
    /// <returns>A new object.</returns>
    public OBB<TEvent> ForEvent<TEvent>(Action<TEvent> action) where TEvent : WJF
    {
      return new EventReply<TEvent>(this.mediator, action);
    }

    /// <summary>Initializes a new object.</summary>
    /// <param name="action">The action to be invoked when the event occurs.</param>
    /// <typeparam name="TEntity">The event parameter's type.</typeparam>
    /// <returns>A new object.</returns>
    public PBB<TEntity> ForEntity<TEntity>(Action<TEntity> action) where TEntity : XZ
    {
      return new MessageReply<TEntity>(this.mediator, action, CreateMessage<TEntity>);
    }

    /// <summary>Transforms an entity into a message.</summary>
    /// <param name="entity">The entity.</param>
    /// <returns>A message.</returns>
    private static XJF CreateMessage<TEntity>(TEntity entity) where TEntity : XZ
    {
      return new EntityMessage(entity.PD);
    }

    /// <typeparam name="TEvent">The event parameter's type.</typeparam>
    private sealed class EventReply<TEvent> : OBB<TEvent> where TEvent : WJF
    {
      private readonly JBB mediator;
      private readonly Action<TEvent> action;

      /// <summary>Initializes a new object.</summary>
      /// <param name="mediator">The mediator.</param>
      /// <param name="action">The action.</param>
      public EventReply(JBB mediator, Action<TEvent> action)
      {
        this.mediator = mediator;
        this.action = action;
      }

      /// <summary>Initializes a new object.</summary>
      /// <param name="reply">The event to send.</param>
      /// <returns>A new object.</returns>
      public PBB<TEvent> DB(XJF reply)
      {
        return new MessageReply<TEvent>(this.mediator, this.action, item => reply);
      }

      /// <summary>Initializes a new object.</summary>
      /// <param name="duration">The countdown duration.</param>
      /// <param name="onExpired">The action to execute when the countdown has elapsed.</param>
      /// <returns>A new object.</returns>
      public QBB<TEvent> EB(float duration, Action onExpired)
      {
        // A null message makes PendingReply detach right after running the action, so this reply
        // sends nothing and waits for nothing.
        return new TimedReply<TEvent>(this.mediator, this.action, item => null, duration, onExpired);
      }
    }

    /// <typeparam name="TEvent">The event parameter's type.</typeparam>
    private sealed class MessageReply<TEvent> : PBB<TEvent> where TEvent : WJF
    {
      private readonly Func<TEvent, XJF> messageFactory;
      private readonly JBB mediator;
      private readonly Action<TEvent> action;

      /// <summary>Initializes a new object.</summary>
      /// <param name="mediator">The mediator.</param>
      /// <param name="action">The action to be invoked when the event occurs.</param>
      /// <param name="messageFactory">A message generator.</param>
      public MessageReply(JBB mediator, Action<TEvent> action, Func<TEvent, XJF> messageFactory)
      {
        this.mediator = mediator;
        this.action = action;
        this.messageFactory = messageFactory;
      }

      /// <summary>Initializes a new object.</summary>
      /// <param name="duration">The countdown duration.</param>
      /// <param name="onExpired">The action to execute when the countdown has elapsed.</param>
      /// <returns>A new object.</returns>
      public QBB<TEvent> DB(float duration, Action onExpired)
      {
        return new TimedReply<TEvent>(this.mediator, this.action, this.messageFactory, duration, onExpired);
      }
    }


    /// <typeparam name="TEvent">The event parameter's type.</typeparam>
    private sealed class TimedReply<TEvent> : QBB<TEvent> where TEvent : WJF
    {
      private readonly Func<TEvent, XJF> messageFactory;
      private readonly JBB mediator;
      private readonly Action<TEvent> action;
      private readonly float duration;
      private readonly Action onExpired;

      /// <summary>Initializes a new object.</summary>
      /// <param name="mediator">The mediator.</param>
      /// <param name="action">The action to be invoked when the event occurs.</param>
      /// <param name="messageFactory">A message generator.</param>
      /// <param name="duration">The countdown duration.</param>
      /// <param name="onExpired">The action to execute when the countdown has elapsed.</param>
      public TimedReply(JBB mediator, Action<TEvent> action, Func<TEvent, XJF> messageFactory, float duration, Action onExpired)
      {
        this.messageFactory = messageFactory;
        this.mediator = mediator;
        this.action = action;
        this.duration = duration;
        this.onExpired = onExpired;
      }

      /// <summary>Initializes a new object.</summary>
      /// <param name="onReceived">The action to be invoked when the sent message has been received.</param>
      /// <returns>A new object.</returns>
      public RBB GB(Action<TEvent> onReceived)
      {
        return new PendingReply<TEvent>(this.mediator, this.action, this.messageFactory, this.duration, this.onExpired, onReceived);
      }

      /// <summary>Begins waiting for the event.</summary>
      public void HB()
      {
        // The received callback is left empty, so only the action and the expiry callback matter.
        GB(item => {}).LB();
      }
    }

    /// <typeparam name="TEvent">The event parameter's type.</typeparam>
    private sealed class PendingReply<TEvent> : RBB where TEvent : WJF
    {
      private readonly Action<TEvent> onReceived;
      private readonly VC subscriptions;
      private readonly Func<TEvent, XJF> messageFactory;
      private readonly JBB mediator;
      private readonly Action<TEvent> action;
      private readonly float duration;
      private readonly Action onExpired;
      private TEvent lastEvent;
      private Boolean listening;
      private AH timer;
      private XJF message;

      /// <summary>Initializes a new object.</summary>
      /// <param name="mediator">The mediator.</param>
      /// <param name="action">The action to be invoked when the event occurs.</param>
      /// <param name="messageFactory">A message generator.</param>
      /// <param name="duration">The countdown duration.</param>
      /// <param name="onExpired">The action to execute when the countdown has elapsed.</param>
      /// <param name="onReceived">The action to be invoked when the sent message has been received.</param>
      public PendingReply(JBB mediator, Action<TEvent> action, Func<TEvent, XJF> messageFactory, float duration, Action onExpired, Action<TEvent> onReceived)
      {
        this.mediator = mediator;
        this.action = action;
        this.messageFactory = messageFactory;
        this.duration = duration;
        this.onExpired = onExpired;
        this.onReceived = onReceived;

        this.subscriptions = new VC();
        mediator.TC(this.OnMediatorStopped, this.subscriptions);
        mediator.UC(this.OnMediatorStopped, this.subscriptions);
      }

      /// <summary>Begins waiting for the event.</summary>
      public void LB()
      {
        this.timer = new AH(this.duration, this.OnExpired);
        this.listening = true;
        // Only the first event of type TEvent is handled; StopListening unsubscribes before the
        // reply is built.
        this.mediator.QC<TEvent>(this.OnEvent, this.subscriptions);

        this.timer.MB();
      }

      private void OnEvent(TEvent item)
      {
        // The event is kept so the acknowledgement callback, which only sees the message, can pass
        // it on.
        this.lastEvent = item;

        StopListening();
        this.message = this.messageFactory(item);

        if (this.message == null)
        {
          Detach();
        }
        else
        {
          this.message.UD += this.OnMessageReceived;
          this.message.WD += this.OnFailed;
          this.message.XD += this.OnLost;

          this.mediator.OC(this.message);
        }

        // The action runs whether or not a reply was built, and after the reply is already sent.
        HG.BB(this.action, item);
      }

      private void OnMediatorStopped(JBB source)
      {
        if (this.message != null)
        {
          this.message.BE();
        }

        Detach();
      }

      private void OnMessageReceived(XJF item)
      {
        Detach();
        // Detach comes first, so onReceived runs once even if more acknowledgements arrive.
        this.onReceived(this.lastEvent);
      }

      private void OnFailed(XJF item)
      {
        Resend();
      }

      private void OnLost(XJF item)
      {
        Resend();
      }

      private void OnExpired()
      {
        if (this.message != null)
        {
          this.message.BE();
        }

        Detach();
        HG.BB(this.onExpired);
      }

      private void Resend()
      {
        // Resends stop when 0.1 seconds or less is left before expiry.
        if (this.timer.JB > 0.1F)
        {
          this.mediator.OC(this.message);
        }
      }

      private void Detach()
      {
        StopListening();

        this.subscriptions.Dispose();

        if (this.message != null)
        {
          this.message.UD -= this.OnMessageReceived;
          this.message.WD -= this.OnFailed;
          this.message.XD -= this.OnLost;
        }

        UJ.AB(this.timer);
      }

      private void StopListening()
      {
        // The flag keeps a second unsubscribe from reaching the mediator when both OnEvent and
        // Detach call this.
        if (!this.listening)
        {
          return;
        }

        this.listening = false;
        this.mediator.WC<TEvent>(this.OnEvent);
      }
    }
  }
}
