/*
 * Sends requests over an XIB connection and waits for typed replies or acks, and also waits for
 * incoming messages and optionally acks them. Each side works through a chain of small builders
 * that ends in a pending operation that must still be started. On the sending side, HRE's builders
 * end in a PendingRequest. Its LB attaches to the request's delivery events and to the reply type,
 * sends and flushes, then resends until a matching reply arrives, the timeout fires or the
 * connection closes. On the receiving side, NRE's builders end in a MessageWait: its LB listens
 * for one message of a type, can answer it with an ack, and resends that ack until it is delivered
 * or the wait times out. ORE is the ack, carrying the id HRE stamps on MHB requests; the other
 * classes are messages that differ in their RD byte, GE value and any byte fields they write in TD
 * and read back in their byte-array constructor.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Holds one connection and a counter used to number acked requests; every builder it returns
    /// shares that connection.
    /// </summary>
    public sealed class HRE {
        private readonly XIB connection;
        /// <summary>
        /// Id for the next MHB request; it starts at 0 and, under C#'s default unchecked
        /// arithmetic, wraps to 0 after uint.MaxValue.
        /// </summary>
        private uint nextRequestId;
        public HRE(XIB connection) => this.connection = connection;
        /// <summary>
        /// Plain requests get no id; the caller picks the reply type later through the returned
        /// builder's CB.
        /// </summary>
        public YIB CB(QDG request) => new HRE.RequestBuilder(this.connection, request);
        public AJB CB(MHB request) {
            uint id;
            uint previous;
            // Post-increment: the first MHB request gets id 0, the second 1, and so on. QD stamps
            // the id on before the builder exists, so the ack filter can compare against it.
            this.nextRequestId = (previous = this.nextRequestId) + 1u;
            id = previous;
            request.QD(id);
            return new HRE.AckRequestBuilder(this.connection, request);
        }
        /// <summary>
        /// Builder for requests answered by an ORE ack; its filter accepts only acks whose SF
        /// equals the request's PD.
        /// </summary>
        private sealed class AckRequestBuilder : AJB {
            private readonly MHB request;
            private readonly XIB connection;
            public AckRequestBuilder(XIB connection, MHB request) {
                this.connection = connection;
                this.request = request;
            }
            /// <summary>
            /// Wraps the parameterless onAck in AckClosure to make an Action&lt;ORE&gt;, so the
            /// ack's contents are dropped and only its arrival is reported.
            /// </summary>
            public ZIB DB(Action onAck) {
                HRE.AckRequestBuilder.AckClosure closure = new HRE.AckRequestBuilder.AckClosure();
                closure.callback = onAck;
                return new HRE.ReplyHandlerBuilder<ORE>(this.connection, this.request, new Action<ORE>(closure.Invoke), new Func<ORE, bool>(this.IsMatchingAck));
            }
            /// <summary>
            /// Skips the ack-callback step: the pending request gets an empty reply handler, so a
            /// matching ack only ends resends and timers, and only a timeout is reported.
            /// </summary>
            public BJB EB(float timeout, Action onTimeout) {
                return new HRE.PendingRequest<ORE>(this.connection, this.request, _ => {
                }, timeout, onTimeout, new Func<ORE, bool>(this.IsMatchingAck));
            }
            /// <summary>
            /// Acks for other requests on the same connection fail this test and leave the pending
            /// request waiting.
            /// </summary>
            private bool IsMatchingAck(ORE ack) => ack.SF == this.request.PD;

            private sealed class AckClosure {
                public Action callback;

                public void Invoke(ORE ack) => this.callback();
            }
        }

        /// <summary>
        /// Builder for requests whose reply type the caller chooses; no filter is passed, so any A
        /// received while pending counts as the reply.
        /// </summary>
        private sealed class RequestBuilder : YIB {
            private readonly QDG request;
            private readonly XIB connection;
            public RequestBuilder(XIB connection, QDG request) {
                this.connection = connection;
                this.request = request;
            }
            /// <summary>
            /// The reply type A is chosen per call and must be a PDG.
            /// </summary>
            public ZIB CB<A>(Action<A> onReply) where A : PDG => new HRE.ReplyHandlerBuilder<A>(this.connection, this.request, onReply);
        }

        /// <summary>
        /// Holds the reply callback and optional filter until EB supplies the timeout; a null
        /// filter is turned into accept-all by PendingRequest.
        /// </summary>
        private sealed class ReplyHandlerBuilder<A> : ZIB where A : PDG {
            private readonly QDG request;
            private readonly Action<A> onReply;
            private readonly Func<A, bool> filter;
            private readonly XIB connection;
            public ReplyHandlerBuilder(XIB connection, QDG request, Action<A> onReply, Func<A, bool> filter = null) {
                this.connection = connection;
                this.request = request;
                this.onReply = onReply;
                this.filter = filter;
            }
            public BJB EB(float timeout, Action onTimeout) {
                return new HRE.PendingRequest<A>(this.connection, this.request, this.onReply, timeout, onTimeout, this.filter);
            }
        }

        /// <summary>
        /// One in-flight request. The constructor only attaches connection-close handling, and
        /// nothing is sent until LB runs. Cleanup is where handlers are detached and both timers
        /// handed to IJ.AB.
        /// </summary>
        private sealed class PendingRequest<A> : BJB where A : PDG {
            private readonly QDG request;
            /// <summary>
            /// Holds the close registrations and, after LB, the reply registration, so a single
            /// Dispose removes them all.
            /// </summary>
            private readonly TC subscriptions;
            private readonly Action<A> onReply;
            private readonly XIB connection;
            private readonly float timeout;
            private readonly Action onTimeout;
            private readonly Func<A, bool> filter;
            private SG timeoutTimer;
            private SG resendTimer;
            /// <summary>
            /// Cached accept-all delegate, one per closed type A, created on first use and shared
            /// by later instances.
            /// </summary>
            private static Func<A, bool> acceptAllFilter;
            public PendingRequest(XIB connection, QDG request, Action<A> onReply, float timeout, Action onTimeout, Func<A, bool> filter = null) {
                this.filter = filter ?? HRE.PendingRequest<A>.acceptAllFilter ?? (HRE.PendingRequest<A>.acceptAllFilter = new Func<A, bool>(HRE.PendingRequest<A>.AcceptAll));
                this.connection = connection;
                this.request = request;
                this.onReply = onReply;
                this.timeout = timeout;
                this.onTimeout = onTimeout;
                this.subscriptions = new TC();
                // The TC and UC registrations both call HandleConnectionClosed, so either one ends
                // the request.
                connection.TC(new Action<XIB>(this.HandleConnectionClosed), this.subscriptions);
                connection.UC(new Action<XIB>(this.HandleConnectionClosed), this.subscriptions);
            }
            public void LB() {
                // Timers are created here, not in the constructor. The resend timer uses a 0.25
                // interval but is started only from HandleDelivered.
                this.timeoutTimer = new SG(this.timeout, new Action(this.HandleTimeout));
                this.resendTimer = new SG(0.25f, new Action(this.HandleResendTimer));
                // Delivery starts the resend timer, cancellation cleans up, and failure or loss
                // resends straight away.
                this.request.UD += new Action<QDG>(this.HandleDelivered);
                this.request.VD += new Action<QDG>(this.HandleCancelled);
                this.request.WD += new Action<QDG>(this.HandleFailed);
                this.request.XD += new Action<QDG>(this.HandleLost);
                // Subscribing before OC means a reply raised during or right after the send
                // already finds HandleReply attached.
                this.connection.QC<A>(new Action<A>(this.HandleReply), this.subscriptions);
                // The request goes out through OC followed by MC. Resend repeats the same pair,
                // while MessageWait sends its acks with OC alone.
                this.connection.OC<QDG>(this.request);
                this.connection.MC();
                // The timeout counts from the first send and is not restarted by resends.
                this.timeoutTimer.MB();
            }
            /// <summary>
            /// A delivered request that gets no matching reply is sent again when the resend timer
            /// fires.
            /// </summary>
            private void HandleDelivered(QDG sent) => this.resendTimer.MB();
            private void HandleCancelled(QDG sent) => this.Cleanup();
            private void HandleFailed(QDG sent) => this.Resend();
            private void HandleLost(QDG sent) => this.Resend();
            /// <summary>
            /// HandleCancelled is detached before BE, so if BE raises VD, Cleanup is not also run
            /// from there; Cleanup then runs once here.
            /// </summary>
            private void HandleConnectionClosed(XIB closed) {
                this.request.VD -= new Action<QDG>(this.HandleCancelled);
                this.request.BE();
                this.Cleanup();
            }
            /// <summary>
            /// BE comes first, then the resend timer is stopped and everything detached. onTimeout
            /// goes through ZF.BB last, once this request holds no handlers.
            /// </summary>
            private void HandleTimeout() {
                this.request.BE();
                this.resendTimer.NB();
                this.Cleanup();
                ZF.BB(this.onTimeout);
            }
            /// <summary>
            /// A reply that fails the filter is ignored, and the request keeps waiting and
            /// resending. A passing reply stops the resend timer, cleans up, and hands the onReply
            /// call to BJ.BB instead of making it here.
            /// </summary>
            private void HandleReply(A reply) {
                HRE.PendingRequest<A>.ReplyClosure closure = new HRE.PendingRequest<A>.ReplyClosure();
                closure.reply = reply;
                closure.owner = this;
                if (!this.filter(closure.reply))
                    return;
                this.resendTimer.NB();
                this.Cleanup();
                // ReplyClosure captures both this request and the reply, so the deferred call
                // still has both.
                BJ.BB(new Action(closure.Invoke));
            }
            private void HandleResendTimer() => this.Resend();
            /// <summary>
            /// No resend happens once the timeout timer's JB is 0.25 or less, the same figure as
            /// the resend interval. For example, with JB at 0.2 a loss event sends nothing, and the
            /// request ends by timeout unless a reply arrives.
            /// </summary>
            private void Resend() {
                if (this.timeoutTimer.JB <= 0.25f)
                    return;
                this.connection.OC<QDG>(this.request);
                this.connection.MC();
            }
            /// <summary>
            /// Reached from cancellation, connection close, timeout and an accepted reply.
            /// HandleTimeout and HandleReply call NB on the resend timer before this, while IJ.AB
            /// here takes both timers.
            /// </summary>
            private void Cleanup() {
                this.subscriptions.Dispose();
                this.request.UD -= new Action<QDG>(this.HandleDelivered);
                this.request.VD -= new Action<QDG>(this.HandleCancelled);
                this.request.WD -= new Action<QDG>(this.HandleFailed);
                this.request.XD -= new Action<QDG>(this.HandleLost);
                IJ.AB(this.timeoutTimer);
                IJ.AB(this.resendTimer);
            }
            private static bool AcceptAll(A reply) => true;

            private sealed class ReplyClosure {
                public HRE.PendingRequest<A> owner;
                public A reply;

                public void Invoke() => this.owner.onReply(this.reply);
            }
        }
    }

    /// <summary>
    /// Receiving side: each builder chain ends in a MessageWait that handles one message of type A
    /// on the shared connection.
    /// </summary>
    public sealed class NRE {
        private readonly XIB connection;
        public NRE(XIB connection) => this.connection = connection;
        /// <summary>
        /// Starts a chain for any message type. The ack choice comes next: a fixed ack with DB, or
        /// none with EB.
        /// </summary>
        public CJB<A> BB<A>(Action<A> onMessage) where A : PDG => new NRE.MessageWaitBuilder<A>(this.connection, onMessage);
        /// <summary>
        /// For MHB messages the ack is built per message by CreateAck, so each received message is
        /// answered with its own id.
        /// </summary>
        public DJB<A> CB<A>(Action<A> onMessage) where A : MHB => new NRE.AckedWaitBuilder<A>(this.connection, onMessage, new Func<A, QDG>(NRE.CreateAck<A>));
        /// <summary>
        /// The ORE carries the message's PD, the value HRE's ack filter compares SF against. The
        /// null timeout leaves this ORE's GE null.
        /// </summary>
        private static QDG CreateAck<A>(A message) where A : MHB => new ORE(message.PD, new int?());

        private sealed class MessageWaitBuilder<A> : CJB<A> where A : PDG {
            private readonly XIB connection;
            private readonly Action<A> onMessage;
            private static Func<A, QDG> noAckFactory;
            public MessageWaitBuilder(XIB connection, Action<A> onMessage) {
                this.connection = connection;
                this.onMessage = onMessage;
            }
            /// <summary>
            /// Every message taken by this wait is answered with the same ack instance, since
            /// FixedAckClosure returns it whatever the message.
            /// </summary>
            public DJB<A> DB(QDG ack) {
                NRE.MessageWaitBuilder<A>.FixedAckClosure closure = new NRE.MessageWaitBuilder<A>.FixedAckClosure();
                closure.ack = ack;
                return new NRE.AckedWaitBuilder<A>(this.connection, this.onMessage, new Func<A, QDG>(closure.Get));
            }
            /// <summary>
            /// No-ack path: the factory returns null, so MessageWait cleans up as soon as the
            /// message arrives and never calls onAckDelivered.
            /// </summary>
            public EJB<A> EB(float timeout, Action onTimeout) {
                XIB target = this.connection;
                Action<A> handler = this.onMessage;
                Func<A, QDG> factory;
                if ((factory = MessageWaitBuilder<A>.noAckFactory) == null)
                    factory = MessageWaitBuilder<A>.noAckFactory = new Func<A, QDG>(MessageWaitBuilder<A>.NoAck);
                return new NRE.TimedWaitBuilder<A>(target, handler, factory, timeout, onTimeout);
            }
            private static QDG NoAck(A message) => null;

            private sealed class FixedAckClosure {
                public QDG ack;

                public QDG Get(A message) => this.ack;
            }
        }

        private sealed class AckedWaitBuilder<A> : DJB<A> where A : PDG {
            private readonly Func<A, QDG> ackFactory;
            private readonly XIB connection;
            private readonly Action<A> onMessage;
            public AckedWaitBuilder(XIB connection, Action<A> onMessage, Func<A, QDG> ackFactory) {
                this.connection = connection;
                this.onMessage = onMessage;
                this.ackFactory = ackFactory;
            }
            public EJB<A> DB(float timeout, Action onTimeout) => new NRE.TimedWaitBuilder<A>(this.connection, this.onMessage, this.ackFactory, timeout, onTimeout);
        }

        /// <summary>
        /// Last builder step. GB returns a MessageWait whose LB must still be called, while HB
        /// starts one at once with an ack-delivered handler that does nothing.
        /// </summary>
        private sealed class TimedWaitBuilder<A> : EJB<A> where A : PDG {
            private readonly Func<A, QDG> ackFactory;
            private readonly XIB connection;
            private readonly Action<A> onMessage;
            private readonly float timeout;
            private readonly Action onTimeout;
            private static Action<A> ignoreHandler;
            public TimedWaitBuilder(XIB connection, Action<A> onMessage, Func<A, QDG> ackFactory, float timeout, Action onTimeout) {
                this.ackFactory = ackFactory;
                this.connection = connection;
                this.onMessage = onMessage;
                this.timeout = timeout;
                this.onTimeout = onTimeout;
            }
            public FJB GB(Action<A> onAckDelivered) => new NRE.MessageWait<A>(this.connection, this.onMessage, this.ackFactory, this.timeout, this.onTimeout, onAckDelivered);
            public void HB() {
                Action<A> handler;
                if ((handler = TimedWaitBuilder<A>.ignoreHandler) == null)
                    handler = TimedWaitBuilder<A>.ignoreHandler = new Action<A>(TimedWaitBuilder<A>.Ignore);
                this.GB(handler).LB();
            }
            private static void Ignore(A message) {
            }
        }

        /// <summary>
        /// Waits for a single message of type A. The listening flag guards the unsubscribe, so WC
        /// runs at most once per wait.
        /// </summary>
        private sealed class MessageWait<A> : FJB where A : PDG {
            private readonly Action<A> onAckDelivered;
            private readonly TC subscriptions;
            private readonly Func<A, QDG> ackFactory;
            private readonly XIB connection;
            private readonly Action<A> onMessage;
            private readonly float timeout;
            private readonly Action onTimeout;
            /// <summary>
            /// Kept so onAckDelivered can be given the message later, when the ack's delivery event
            /// fires.
            /// </summary>
            private A receivedMessage;
            private bool listening;
            private SG timeoutTimer;
            /// <summary>
            /// Null until a message arrives, and stays null when the factory returns null; the
            /// close and timeout handlers check it before calling BE.
            /// </summary>
            private QDG ack;
            public MessageWait(XIB connection, Action<A> onMessage, Func<A, QDG> ackFactory, float timeout, Action onTimeout, Action<A> onAckDelivered) {
                this.connection = connection;
                this.onMessage = onMessage;
                this.ackFactory = ackFactory;
                this.timeout = timeout;
                this.onTimeout = onTimeout;
                this.onAckDelivered = onAckDelivered;
                this.subscriptions = new TC();
                connection.TC(new Action<XIB>(this.HandleConnectionClosed), this.subscriptions);
                connection.UC(new Action<XIB>(this.HandleConnectionClosed), this.subscriptions);
            }
            public void LB() {
                this.timeoutTimer = new SG(this.timeout, new Action(this.HandleTimeout));
                this.listening = true;
                // HandleMessage is registered into subscriptions, and StopListening also removes
                // it directly with WC.
                this.connection.QC<A>(new Action<A>(this.HandleMessage), this.subscriptions);
                this.timeoutTimer.MB();
            }
            /// <summary>
            /// Listening stops before the ack is built, so later messages of type A are not taken
            /// by this wait. onMessage runs through ZF.BB after the ack is sent, or after cleanup
            /// when there is no ack.
            /// </summary>
            private void HandleMessage(A message) {
                this.receivedMessage = message;
                this.StopListening();
                this.ack = this.ackFactory(message);
                // With no ack there is nothing to confirm, so the wait ends here and its timeout
                // timer goes to IJ.AB.
                if (this.ack == null) {
                    this.Cleanup();
                } else {
                    this.ack.UD += new Action<QDG>(this.HandleAckDelivered);
                    this.ack.WD += new Action<QDG>(this.HandleAckFailed);
                    this.ack.XD += new Action<QDG>(this.HandleAckLost);
                    // The ack is sent with OC and no MC. The timeout timer keeps running until the
                    // ack is delivered, so onTimeout can still fire after onMessage has run.
                    this.connection.OC<QDG>(this.ack);
                }
                ZF.BB<A>(this.onMessage, message);
            }
            private void HandleConnectionClosed(XIB closed) {
                if (this.ack != null)
                    this.ack.BE();
                this.Cleanup();
            }
            /// <summary>
            /// Cleanup runs before onAckDelivered, so the callback sees a wait that has already
            /// finished.
            /// </summary>
            private void HandleAckDelivered(QDG sent) {
                this.Cleanup();
                this.onAckDelivered(this.receivedMessage);
            }
            private void HandleAckFailed(QDG sent) => this.ResendAck();
            private void HandleAckLost(QDG sent) => this.ResendAck();
            /// <summary>
            /// A sent but undelivered ack is also ended here: BE is called on it before cleanup.
            /// </summary>
            private void HandleTimeout() {
                if (this.ack != null)
                    this.ack.BE();
                this.Cleanup();
                ZF.BB(this.onTimeout);
            }
            /// <summary>
            /// Ack resends stop once the timer's JB is 0.1 or less. Above that, failure and loss
            /// events resend through OC alone.
            /// </summary>
            private void ResendAck() {
                if (this.timeoutTimer.JB <= 0.1f)
                    return;
                this.connection.OC<QDG>(this.ack);
            }
            /// <summary>
            /// Reached from connection close, timeout, a no-ack message and ack delivery.
            /// StopListening's flag keeps a second call from calling WC again.
            /// </summary>
            private void Cleanup() {
                this.StopListening();
                this.subscriptions.Dispose();
                if (this.ack != null) {
                    this.ack.UD -= new Action<QDG>(this.HandleAckDelivered);
                    this.ack.WD -= new Action<QDG>(this.HandleAckFailed);
                    this.ack.XD -= new Action<QDG>(this.HandleAckLost);
                }
                IJ.AB(this.timeoutTimer);
            }
            private void StopListening() {
                if (!this.listening)
                    return;
                this.listening = false;
                this.connection.WC<A>(new Action<A>(this.HandleMessage));
            }
        }
    }

    /// <summary>
    /// Ack message with type byte 32. TD writes only the request id and the byte constructor reads
    /// only that, so an ORE built from bytes has a null GE even if the sender set a timeout.
    /// </summary>
    public sealed class ORE : ILE {
        private readonly int? timeout;
        private uint requestId;

        public ORE(uint requestId, int? timeout = null) {
            this.timeout = timeout;
            this.SF = requestId;
        }

        /// <summary>
        /// Reads SF with LSE's MB, starting at offset 0.
        /// </summary>
        public ORE(byte[] data) {
            LSE reader = new LSE(data, 0);
            this.SF = reader.MB();
        }

        public override byte RD => 32;
        public uint SF {
            get => this.requestId;
            private set => this.requestId = value;
        }

        protected override int? GE => this.timeout;
        protected override byte[] TD() => LTE.KTE.EB(LTE.AB(this.SF));
    }

    /// <summary>
    /// Has no fields of its own: only type byte 12 and a GE of 3000 are set here.
    /// </summary>
    public sealed class QRE : ILE, PRE {
        public override byte RD => 12;
        protected override int? GE => new int?(3000);
    }

    public sealed class RRE : ILE, PRE {
        public override byte RD => 30;
        protected override int? GE => new int?(4000);
    }

    public sealed class SRE : ILE, PRE {
        public override byte RD => 29;
        protected override int? GE => new int?(3000);
    }

    /// <summary>
    /// Carries one CIB as a single byte. TD casts it to byte and the byte constructor casts data[0]
    /// back, so only values 0 through 255 come through unchanged; 256 would arrive as 0.
    /// </summary>
    public sealed class TRE : ILE, PRE {
        private CIB state;

        public TRE(CIB state) => this.TF = state;
        public TRE(byte[] data) => this.TF = (CIB)data[0];

        public override byte RD => 18;
        public CIB TF {
            get => this.state;
            private set => this.state = value;
        }

        protected override int? GE => new int?(4000);
        protected override byte[] TD() => LTE.KTE.EB(LTE.AB((byte)this.TF));
    }

    public sealed class URE : ILE, PRE {
        public override byte RD => 11;
        protected override int? GE => new int?(3000);
    }

    /// <summary>
    /// Type bytes 22, 23, 26 and 27 all use GE 500, and none of them implement PRE.
    /// </summary>
    public sealed class VRE : ILE {
        public override byte RD => 22;
        protected override int? GE => new int?(500);
    }

    /// <summary>
    /// Five byte fields that TD writes in the order UF, JE, KE, LE, ME, the same order the byte
    /// constructor reads them; changing one order without the other swaps the values.
    /// </summary>
    public sealed class WRE : ILE, PRE, OQE {
        private byte value1;
        private byte value2;
        private byte value3;
        private byte value4;
        private byte value0;

        public WRE(byte first, byte second, byte third, byte fourth, byte fifth) {
            this.UF = first;
            this.JE = second;
            this.KE = third;
            this.LE = fourth;
            this.ME = fifth;
        }

        public WRE(byte[] data) {
            LSE reader = new LSE(data, 0);
            this.UF = reader.EB();
            this.JE = reader.EB();
            this.KE = reader.EB();
            this.LE = reader.EB();
            this.ME = reader.EB();
        }

        public override byte RD => 20;

        public byte JE {
            get => this.value1;
            private set => this.value1 = value;
        }

        public byte KE {
            get => this.value2;
            private set => this.value2 = value;
        }

        public byte LE {
            get => this.value3;
            private set => this.value3 = value;
        }

        public byte ME {
            get => this.value4;
            private set => this.value4 = value;
        }

        protected override int? GE => new int?(1000);
        public byte UF {
            get => this.value0;
            private set => this.value0 = value;
        }

        protected override byte[] TD() => LTE.KTE.EB(LTE.AB(this.UF).CB(this.JE).CB(this.KE).CB(this.LE).CB(this.ME));
    }

    /// <summary>
    /// Type byte 1. TD writes VF, WF and the version string, and the byte constructor reads them
    /// back in that order. FE is set to 0 and GE is left unset.
    /// </summary>
    public sealed class XRE : ILE {
        private YQE identity;
        private USE profile;
        private Version version;

        public XRE(USE profile, Version version) {
            this.WF = profile;
            this.XF = version;
            // The YQE is created here, not passed in.
            this.VF = new YQE();
        }

        public XRE(byte[] data) {
            LSE reader = new LSE(data, 0);
            this.VF = new YQE(reader);
            this.WF = new USE(reader);
            // If reading or parsing the version throws, the exception goes to GQB.CB and the
            // version becomes new Version(), which is 0.0, so the rest of the message still loads.
            try {
                this.XF = new Version(reader.LB());
            } catch (Exception ex) {
                GQB.CB(ex);
                this.XF = new Version();
            }
        }

        public override byte RD => 1;
        public YQE VF {
            get => this.identity;
            private set => this.identity = value;
        }

        public USE WF {
            get => this.profile;
            private set => this.profile = value;
        }

        public Version XF {
            get => this.version;
            private set => this.version = value;
        }

        protected override byte[] TD() => LTE.KTE.EB(LTE.AB((GGB)this.VF).CB((GGB)this.WF).CB(this.XF.ToString()));
        protected override int? FE => new int?(0);
    }

    /// <summary>
    /// Shares GE 1500 with DSE; only the type byte tells them apart, 24 here and 25 there.
    /// </summary>
    public sealed class YRE : ILE, PRE {
        public override byte RD => 24;
        protected override int? GE => new int?(1500);
    }

    public sealed class ZRE : ILE {
        public override byte RD => 23;
        protected override int? GE => new int?(500);
    }

    /// <summary>
    /// Nine byte fields. TD writes UF, JE, KE, LE, ME, YF, ZF, AG, BG, and the byte constructor
    /// reads that same sequence.
    /// </summary>
    public sealed class ASE : ILE, PRE, OQE {
        private byte value1;
        private byte value2;
        private byte value5;
        private byte value6;
        private byte value3;
        private byte value4;
        private byte value7;
        private byte value8;
        private byte value0;

        public ASE(
          byte first,
          byte second,
          byte third,
          byte fourth,
          byte fifth,
          byte sixth,
          byte seventh,
          byte eighth,
          byte ninth) {
            this.UF = first;
            this.JE = second;
            this.KE = third;
            this.LE = fourth;
            this.ME = fifth;
            this.YF = sixth;
            this.ZF = seventh;
            this.AG = eighth;
            this.BG = ninth;
        }

        public ASE(byte[] data) {
            LSE reader = new LSE(data, 0);
            this.UF = reader.EB();
            this.JE = reader.EB();
            this.KE = reader.EB();
            this.LE = reader.EB();
            this.ME = reader.EB();
            this.YF = reader.EB();
            this.ZF = reader.EB();
            this.AG = reader.EB();
            this.BG = reader.EB();
        }

        public override byte RD => 21;

        public byte JE {
            get => this.value1;
            private set => this.value1 = value;
        }

        public byte KE {
            get => this.value2;
            private set => this.value2 = value;
        }

        public byte YF {
            get => this.value5;
            private set => this.value5 = value;
        }

        public byte ZF {
            get => this.value6;
            private set => this.value6 = value;
        }

        public byte LE {
            get => this.value3;
            private set => this.value3 = value;
        }

        public byte ME {
            get => this.value4;
            private set => this.value4 = value;
        }

        public byte AG {
            get => this.value7;
            private set => this.value7 = value;
        }

        public byte BG {
            get => this.value8;
            private set => this.value8 = value;
        }

        protected override int? GE => new int?(2000);
        public byte UF {
            get => this.value0;
            private set => this.value0 = value;
        }

        protected override byte[] TD() => LTE.KTE.EB(LTE.AB(this.UF).CB(this.JE).CB(this.KE).CB(this.LE).CB(this.ME).CB(this.YF).CB(this.ZF).CB(this.AG).CB(this.BG));
    }

    public sealed class BSE : ILE, PRE {
        public override byte RD => 16;
        protected override int? GE => new int?(4000);
    }

    /// <summary>
    /// Same five-byte layout and field order as WRE, under type byte 19 with GE 1000.
    /// </summary>
    public sealed class CSE : ILE, PRE, OQE {
        private byte value1;
        private byte value2;
        private byte value3;
        private byte value4;
        private byte value0;

        public CSE(byte first, byte second, byte third, byte fourth, byte fifth) {
            this.UF = first;
            this.JE = second;
            this.KE = third;
            this.LE = fourth;
            this.ME = fifth;
        }

        public CSE(byte[] data) {
            LSE reader = new LSE(data, 0);
            this.UF = reader.EB();
            this.JE = reader.EB();
            this.KE = reader.EB();
            this.LE = reader.EB();
            this.ME = reader.EB();
        }

        public override byte RD => 19;

        public byte JE {
            get => this.value1;
            private set => this.value1 = value;
        }

        public byte KE {
            get => this.value2;
            private set => this.value2 = value;
        }

        public byte LE {
            get => this.value3;
            private set => this.value3 = value;
        }

        public byte ME {
            get => this.value4;
            private set => this.value4 = value;
        }

        protected override int? GE => new int?(1000);
        public byte UF {
            get => this.value0;
            private set => this.value0 = value;
        }

        protected override byte[] TD() => LTE.KTE.EB(LTE.AB(this.UF).CB(this.JE).CB(this.KE).CB(this.LE).CB(this.ME));
    }

    public sealed class DSE : ILE, PRE {
        public override byte RD => 25;
        protected override int? GE => new int?(1500);
    }

    /// <summary>
    /// No GE override, unlike most messages in this file; HSE is the same under type byte 15.
    /// </summary>
    public sealed class ESE : ILE {
        public override byte RD => 14;
    }

    public sealed class FSE : ILE, PRE {
        public override byte RD => 10;
        protected override int? GE => new int?(5000);
    }

    public sealed class GSE : ILE, PRE {
        public override byte RD => 17;
        protected override int? GE => new int?(2000);
    }

    public sealed class HSE : ILE {
        public override byte RD => 15;
    }

    public sealed class ISE : ILE {
        public override byte RD => 26;
        protected override int? GE => new int?(500);
    }

    public sealed class JSE : ILE {
        public override byte RD => 27;
        protected override int? GE => new int?(500);
    }
}
