using Lanrimex.Core.Networking;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Provides a state of the <see cref="KSD"/> type.
    /// </summary>
    public sealed class MSD : LSD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MSD"/> type for the specified <paramref name="overlay"/> instance.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        public MSD(FSD overlay) : base(overlay)
        {
        }

        /// <summary>
        /// Continues after a short delay.
        /// </summary>
        public override void VL()
        {
            // Waits 0.1 seconds before calling PJ; VSD is loaded only after PJ reports completion.
            NJ.AB(0.1f).
               BB(new System.Action(this.OnDelayElapsed));
        }

        private void OnDelayElapsed()
        {
            this.ZB.HB.PJ(new System.Action(this.OnDone));
        }

        /// <summary>
        /// Loads <see cref="VSD"/>.
        /// </summary>
        private void OnDone()
        {
            this.RO(new VSD(this.ZB));
        }
    }
    /// <summary>
    /// Runs QJ and loads VSD once QJ calls back.
    /// </summary>
    public sealed class NSD : LSD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NSD"/> type for the specified <paramref name="overlay"/> instance.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        public NSD(FSD overlay) : base(overlay)
        {
        }

        public override void VL()
        {
            MC.EB(new System.Action<System.Action>(this.ZB.HB.QJ)).
               GB(new System.Action(this.OnDone)).
               FB((System.Action)null);
        }

        /// <summary>
        /// Loads <see cref="VSD"/>.
        /// </summary>
        private void OnDone()
        {
            this.RO(new VSD(this.ZB));
        }
    }
    /// <summary>
    /// Runs YJ and loads VSD once YJ calls back. SSD loads this state when the invitation step
    /// completes or times out.
    /// </summary>
    public sealed class OSD : LSD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OSD"/> type for the specified <paramref name="overlay"/> instance.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        public OSD(FSD overlay) : base(overlay)
        {
        }

        public override void VL()
        {
            MC.EB(new System.Action<System.Action>(this.ZB.HB.YJ)).
               GB(new System.Action(this.OnDone)).
               FB((System.Action)null);
        }

        /// <summary>
        /// Loads <see cref="VSD"/>.
        /// </summary>
        private void OnDone()
        {
            this.RO(new VSD(this.ZB));
        }
    }
    public sealed class PSD : LSD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PSD"/> type for the specified <paramref name="overlay"/> instance.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        public PSD(FSD overlay) : base(overlay)
        {
        }

        /// <summary>
        /// Leaves through <see cref="KSD.OD"/> when the internet is not reachable; loads <see cref="VSD"/> otherwise.
        /// </summary>
        public override void ZL()
        {
            // With no connection there is no VSD to load, so the session ends through OD instead.
            if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable)
            {
                this.ZB.FB.OD();
            }
            else
            {
                this.RO(new VSD(this.ZB));
            }
        }

        /// <summary>
        /// Loads the home scene and then <see cref="TSD"/>.
        /// </summary>
        public override void DM()
        {
            // The home step runs before TSD is loaded, so TSD starts from the home scene.
            LHB.IHB.WGB.FB();
            this.RO(new TSD(this.ZB));
        }
    }
    public sealed class QSD : LSD
    {
        private readonly string _uri;

        /// <summary>
        /// Initializes a new instance of the <see cref="QSD"/> type for the specified <paramref name="overlay"/> instance and <paramref name="uri"/>.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        /// <param name="uri">A <see cref="string"/> instance that represents the URI to hand to the overlay.</param>
        public QSD(FSD overlay, string uri) : base(overlay)
        {
            this._uri = uri;
        }

        /// <summary>
        /// Continues after a short delay.
        /// </summary>
        public override void VL()
        {
            // Waits 0.1 seconds before handing the URI to RJ, in the same way as MSD.
            NJ.AB(0.1f).BB(new System.Action(this.OnDelayElapsed));
        }

        /// <summary>
        /// Hands the URI to the overlay.
        /// </summary>
        private void OnDelayElapsed()
        {
            this.ZB.HB.RJ(this._uri, new System.Action(this.OnDone));
        }

        /// <summary>
        /// Loads <see cref="VSD"/>.
        /// </summary>
        private void OnDone()
        {
            this.RO(new VSD(this.ZB));
        }
    }
    /// <summary>
    /// Runs SJ and loads VSD once SJ calls back. TSD loads this state when room variables are
    /// requested.
    /// </summary>
    public sealed class RSD : LSD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RSD"/> type for the specified <paramref name="overlay"/> instance.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        public RSD(FSD overlay) : base(overlay)
        {
        }

        public override void VL()
        {
            MC.EB(new System.Action<System.Action>(this.ZB.HB.SJ)).
               GB(new System.Action(this.OnDone)).
               FB((System.Action)null);
        }

        /// <summary>
        /// Loads <see cref="VSD"/>.
        /// </summary>
        private void OnDone()
        {
            this.RO(new VSD(this.ZB));
        }
    }
    public sealed partial class SSD : LSD
    {
        private readonly A.ZJE _dispatcher;
        private readonly JBB _handshake;
        private AH _timer;

        /// <summary>
        /// Initializes a new instance of the <see cref="SSD"/> type for the specified <paramref name="overlay"/> instance and <paramref name="handshake"/>.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        /// <param name="handshake">A <see cref="JBB"/> instance that represents the handshake to use for dispatching invitations.</param>
        public SSD(FSD overlay, JBB handshake) : base(overlay)
        {
            this._handshake = handshake;

            // The origin derived from the overlay's EB is the source the dispatcher uses for
            // invitations.
            var origin = A.QHE.AB(overlay.EB);

            var source = origin;

            System.Action<A.WLE, System.Version> received = new System.Action<A.WLE, System.Version>(this.OnInvitationReceived);

            // The dispatcher reports one of five outcomes: accepted, received, none, completed, or
            // a URI with a version through VO.
            this._dispatcher = new A.ZJE(source, new System.Action<A.WLE, System.Version>(this.OnInvitationAccepted), received, new System.Action(this.OnNoInvitations), new System.Action(this.OnCompleted), new System.Action<string, System.Version>(this.VO));
        }
        
        /// <summary>
        /// Dispatches the invitations and sets up a timeout.
        /// </summary>
        public override void VL()
        {
            // TJ runs before dispatching starts, and the 7.5-second timer is started after
            // dispatch begins with 7.
            this.ZB.HB.TJ();
            ((A.YJE)this._dispatcher).LB(this._handshake, 7);
            // The 7.5-second timeout ends the step through OnCompleted when the dispatcher has not
            // finished by then.
            this._timer = new AH(7.5f, new System.Action(this.OnCompleted));
            this._timer.MB();
        }

        /// <summary>
        /// Disposes the dispatcher and the timeout.
        /// </summary>
        public override void YL()
        {
            ((A.YJE)this._dispatcher).Dispose();
            // Disposes the timer when this state is left, so a timeout that fires late cannot
            // change state again.
            UJ.AB((System.IDisposable)this._timer);
        }

        /// <summary>
        /// Loads <see cref="NSD"/>.
        /// </summary>
        private void OnNoInvitations()
        {
            // Calls GC on the handshake before moving on, as OnCompleted does. The accept and
            // receive paths skip this call and hand the handshake on in their data.
            this._handshake.GC();
            this.RO(new NSD(this.ZB));
        }

        /// <summary>
        /// Loads <see cref="ZSD"/>.
        /// </summary>
        private void OnInvitationAccepted(A.WLE origin, System.Version version)
        {
            // Both invitation outcomes build join data from the handshake and target; HHE produces
            // the failure-path data and IHE the success-path data.
            var target = A.QHE.BB(origin);
            var data = A.HHE.AC(this._handshake, target, (ZX)1, version);
            this.RO(new ZSD(this.ZB, data));
        }

        /// <summary>
        /// Loads <see cref="ATD"/>.
        /// </summary>
        private void OnInvitationReceived(A.WLE origin, System.Version version)
        {
            var target = A.QHE.BB(origin);
            var data = A.IHE.AC(this._handshake, target, (ZX)1, version);
            this.RO(new ATD(this.ZB, data));
        }

        /// <summary>
        /// Loads <see cref="OSD"/>.
        /// </summary>
        private void OnCompleted()
        {
            this._handshake.GC();
            this.RO(new OSD(this.ZB));
        }
    }
    public sealed class TSD : LSD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TSD"/> type for the specified <paramref name="overlay"/> instance.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        public TSD(FSD overlay) : base(overlay)
        {
        }

        /// <summary>
        /// Loads <see cref="RSD"/>.
        /// </summary>
        public override void PL()
        {
            this.RO(new RSD(this.ZB));
        }

        /// <summary>
        /// Loads <see cref="XSD"/>.
        /// </summary>
        public override void QL()
        {
            // ZJ runs before XSD is loaded. The other round states call AK or BK here instead.
            this.ZB.HB.ZJ();
            this.RO(new XSD(this.ZB));
        }

        public override void RL()
        {
            // Ends the session through KSD.MD: BJ runs first, then the stored callback.
            this.ZB.FB.MD();
        }

        public override void VL()
        {
            // Each round state starts its own multiplayer step when it is entered: TSD LC, USD KC,
            // WSD MC, YSD NC.
            this.ZB.DB.LC();
        }
    }
    public sealed class USD : LSD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="USD"/> type for the specified <paramref name="overlay"/> instance.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        public USD(FSD overlay) : base(overlay)
        {
        }

        /// <summary>
        /// Loads <see cref="VSD"/>.
        /// </summary>
        public override void PL()
        {
            // These states call the overlay's JB directly rather than RO; both switch the state in
            // the same way.
            this.ZB.JB(new VSD(this.ZB));
        }

        /// <summary>
        /// Loads <see cref="XSD"/>.
        /// </summary>
        public override void QL()
        {
            this.ZB.HB.ZJ();
            this.ZB.JB(new XSD(this.ZB));
        }

        public override void VL()
        {
            this.ZB.DB.KC();
        }
    }
    public sealed class VSD : LSD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VSD"/> type for the specified <paramref name="overlay"/> instance.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        public VSD(FSD overlay) : base(overlay)
        {
        }

        public override void RL()
        {
            this.ZB.FB.MD();
        }

        public override void VL()
        {
            // VSD is the hub state. AM, BM and CM lead to YSD, USD and WSD.
            this.ZB.HB.OJ();
        }

        /// <summary>
        /// Loads <see cref="YSD"/>.
        /// </summary>
        public override void AM()
        {
            this.RO(new YSD(this.ZB));
        }

        /// <summary>
        /// Loads <see cref="USD"/>.
        /// </summary>
        public override void BM()
        {
            this.RO(new USD(this.ZB));
        }

        /// <summary>
        /// Loads <see cref="WSD"/>.
        /// </summary>
        public override void CM()
        {
            this.RO(new WSD(this.ZB));
        }
    }
    public sealed class WSD : LSD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WSD"/> type for the specified <paramref name="overlay"/> instance.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        public WSD(FSD overlay) : base(overlay)
        {
        }

        /// <summary>
        /// Loads <see cref="VSD"/>.
        /// </summary>
        public override void PL()
        {
            this.ZB.JB(new VSD(this.ZB));
        }

        /// <summary>
        /// Loads <see cref="XSD"/>.
        /// </summary>
        public override void QL()
        {
            this.ZB.HB.BK();
            this.ZB.JB(new XSD(this.ZB));
        }

        public override void VL()
        {
            this.ZB.DB.MC();
        }
    }
    public sealed class XSD : LSD
    {
        /// <summary>
        /// A null delay means no timer is created, and XSD waits for an event instead.
        /// </summary>
        private readonly System.Nullable<float> _delay;
        private AH _timer;

        /// <summary>
        /// Initializes a new instance of the <see cref="XSD"/> type for the specified <paramref name="overlay"/> instance and the optional <paramref name="delay"/>.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        /// <param name="delay">The optional delay after which <see cref="VSD"/> is loaded.</param>
        public XSD(FSD overlay, System.Nullable<float> delay = default) : base(overlay)
        {
            this._delay = delay;
        }

        /// <summary>
        /// Loads <see cref="VSD"/>.
        /// </summary>
        public override void PL()
        {
            this.ZB.JB(new VSD(this.ZB));
        }

        /// <summary>
        /// Loads <see cref="VSD"/>.
        /// </summary>
        public override void RL()
        {
            this.ZB.JB(new VSD(this.ZB));
        }

        /// <summary>
        /// Loads <see cref="SSD"/> with a handshake built from the received <paramref name="message"/>.
        /// </summary>
        public override void TL(INetworkInterface message)
        {
            // Builds the handshake from the incoming room message; the constant is passed to HNE
            // exactly as written.
            var handshake = new A.HNE(message, (YJF)new A.EME(), (A.PLE)new A.FME(), 3498193412u);

            this.ZB.JB(new SSD(this.ZB, handshake));
        }

        /// <summary>
        /// Loads <see cref="MSD"/>.
        /// </summary>
        public override void UL()
        {
            this.ZB.JB(new MSD(this.ZB));
        }

        /// <summary>
        /// Starts the optional delay timer.
        /// </summary>
        public override void VL()
        {
            System.Nullable<float> delay = this._delay;
            if (delay.HasValue)
            {
                var state = this;

                var value = state._delay;
                // Registers the timer with this state through UJ.BB, and YL disposes it again when
                // the state is left. When no delay is set, _timer stays null, and YL hands that
                // null to UJ.AB.
                state._timer = UJ.BB<AH>(new AH(value.Value, new System.Action(this.OnDelayElapsed)), (PN)state);
                this._timer.MB();
            }

            // CK runs whether or not a delay timer was started.
            this.ZB.HB.CK();
        }

        /// <summary>
        /// Loads <see cref="MSD"/>.
        /// </summary>
        public override void WL()
        {
            this.ZB.JB(new MSD(this.ZB));
        }

        /// <summary>
        /// Loads <see cref="QSD"/> for the specified <paramref name="uri"/>.
        /// </summary>
        /// <param name="uri">An <see cref="System.String"/> instance that represents the URI.</param>
        public override void XL(string uri)
        {
            this.RO(new QSD(this.ZB, uri));
        }

        /// <summary>
        /// Disposes the delay timer.
        /// </summary>
        public override void YL()
        {
            UJ.AB((System.IDisposable)this._timer);
        }

        /// <summary>
        /// Loads <see cref="VSD"/>.
        /// </summary>
        private void OnDelayElapsed()
        {
            this.ZB.JB(new VSD(this.ZB));
        }
    }
    public sealed class YSD : LSD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="YSD"/> type for the specified <paramref name="overlay"/> instance.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        public YSD(FSD overlay) : base(overlay)
        {
        }

        /// <summary>
        /// Loads <see cref="VSD"/>.
        /// </summary>
        public override void PL()
        {
            this.ZB.JB(new VSD(this.ZB));
        }

        /// <summary>
        /// Loads <see cref="XSD"/>.
        /// </summary>
        public override void QL()
        {
            this.ZB.HB.AK();
            this.ZB.JB(new XSD(this.ZB));
        }

        public override void VL()
        {
            this.ZB.DB.NC();
        }
    }
    public sealed class ZSD : LSD
    {
        private readonly BAB _callback;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZSD"/> type for the specified <paramref name="overlay"/> instance and <paramref name="callback"/>.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        /// <param name="callback">A <see cref="BAB"/> instance that is handed to <see cref="KSD.PD"/>.</param>
        public ZSD(FSD overlay, BAB callback) : base(overlay)
        {
            this._callback = callback;
        }

        /// <summary>
        /// Entering this state starts the room join through KSD.PD, which runs the failure callback
        /// after the join.
        /// </summary>
        public override void VL()
        {
            this.ZB.FB.PD(this._callback);
        }
    }
    public sealed class ATD : LSD
    {
        private readonly CAB _callback;

        /// <summary>
        /// Initializes a new instance of the <see cref="ATD"/> type for the specified <paramref name="overlay"/> instance and <paramref name="callback"/>.
        /// </summary>
        /// <param name="overlay">A <see cref="FSD"/> instance that represents the overlay to which to associate.</param>
        /// <param name="callback">A <see cref="CAB"/> instance that is handed to <see cref="KSD.QD"/>.</param>
        public ATD(FSD overlay, CAB callback) : base(overlay)
        {
            this._callback = callback;
        }

        /// <summary>
        /// Entering this state starts the room join through KSD.QD, which sets VB and then runs the
        /// success callback.
        /// </summary>
        public override void VL()
        {
            this.ZB.FB.QD(this._callback);
        }
    }
}
