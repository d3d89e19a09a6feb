/*
 * Defines small network messages and payloads, a millisecond timer, and two controllers that react
 * to state messages on a JBB channel. IME carries a ushort and OME carries one byte; each
 * serialises itself in TD under its RD value. SME, TME and UME are TY payloads tagged 1, 2 and 3
 * in UB, and each writes its body through NME.MME. WME drives its own VME view, while YME wraps
 * another KJE and forwards most XGD calls to it. In both controllers, LD and KD set a lock flag
 * that makes incoming TLE messages be ignored until ND or QD clears it.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A {
    public sealed class IME: KEE {
        private ushort number;
        public IME(ushort number) {
            set_PF(number);
        }
        /// <summary>
        /// Reads a ushort at offset 0 and then passes it through YBE.GB. TD applies the same YBE.GB
        /// before writing, so decoding mirrors encoding.
        /// </summary>
        public IME(byte[] data) {
            NLE reader = new NLE(data, 0);
            set_PF(reader.KB());
            set_PF(YBE.GB(get_PF()));
        }
        public override byte RD {
            get {
                return 41;
            }
        }
        public ushort get_PF() {
            return number;
        }
        private void set_PF(ushort value) {
            number = value;
        }
        /// <summary>
        /// Applies the YBE.GB transform to the stored number, writes the result as a ushort into a
        /// fresh NME.MME, and returns the buffer's bytes.
        /// </summary>
        protected override byte[] TD() {
            ushort swapped = YBE.GB(get_PF());
            return NME.MME.EB(NME.AB(swapped));
        }
        protected override int? GE {
            get {
                return 500;
            }
        }
    }
    public sealed class OME: JEE {
        private byte state;
        public OME(byte state) {
            set_UG(state);
        }
        /// <summary>
        /// Only the first byte is read and any further bytes are ignored. An empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public OME(byte[] data) {
            set_UG(data[0]);
        }
        public byte get_UG() {
            return state;
        }
        private void set_UG(byte value) {
            state = value;
        }
        public override byte RD {
            get {
                return 8;
            }
        }
        /// <summary>
        /// The body is exactly one byte, matching what the byte[] constructor reads back.
        /// </summary>
        protected override byte[] TD() {
            byte[] data = new byte[1];
            data[0] = get_UG();
            return data;
        }
        public override string ToString() {
            string format = "GuestPlayerStateMessage:\r\n    State: {0}";
            object[] args = new object[1];
            args[0] = get_UG();
            return JK.BB(format, args);
        }
    }
    public sealed class QME: YJE {
        private readonly Action<WLE, Version> onReceived;
        public QME(WLE request, Action<WLE, Version> onReceived, Action onFailed, Action<string, Version> onRejected): base(request, onFailed, onRejected) {
            this.onReceived = onReceived;
        }
        /// <summary>
        /// MB runs before the callback, so whatever MB does has already happened when onReceived
        /// sees the response's two fields.
        /// </summary>
        protected override void KB(ZKE response) {
            MB();
            onReceived(response.get_WF(), response.get_XF());
        }
    }
    /// <summary>
    /// Measures elapsed time against a start point taken from CMF.AB. The constructor starts it,
    /// and BB restarts it.
    /// </summary>
    public sealed class RME {
        private DateTime start;
        public RME() {
            BB();
        }
        public void BB() {
            start = Dalvitro.Unity.TTT.Runtime.CMF.AB;
        }
        /// <summary>
        /// Fractional milliseconds are cut off by the int cast, so 12.9 ms reads as 12.
        /// </summary>
        public int get_CB() {
            return (int)(Dalvitro.Unity.TTT.Runtime.CMF.AB - start).TotalMilliseconds;
        }
    }
    /// <summary>
    /// Payload with tag 1 and an empty body.
    /// </summary>
    public sealed class SME: WY, TY {
        public SME() {
        }
        public byte UB {
            get {
                return 1;
            }
        }
        public byte[] TB() {
            return new byte[0];
        }
    }
    public sealed class TME: WY, TY {
        private IBB kind;
        public TME(IBB kind) {
            set_NC(kind);
        }
        /// <summary>
        /// Reads one byte and casts it to IBB without checking it against IBB's defined values.
        /// </summary>
        public TME(NLE reader) {
            set_NC((IBB)reader.EB());
        }
        public IBB get_NC() {
            return kind;
        }
        private void set_NC(IBB value) {
            kind = value;
        }
        public byte UB {
            get {
                return 2;
            }
        }
        public byte[] TB() {
            byte[] data = new byte[1];
            data[0] = (byte)get_NC();
            return data;
        }
    }
    /// <summary>
    /// Payload with tag 3 and a three-byte body: the encoded slot, then primary, then secondary.
    /// </summary>
    public sealed class UME: WY, TY {
        private byte? slot;
        private byte primary;
        private byte secondary;
        public UME(byte? slot, byte primary, byte secondary) {
            set_HC(slot);
            set_OC(primary);
            set_JC(secondary);
        }
        public UME(NLE reader) {
            byte encoded = reader.EB();
            // A wire value of 0 means no slot, and any other value is the slot plus one, so 5
            // decodes to slot 4.
            set_HC(encoded == 0 ? (byte?)null : (byte)(encoded - 1));
            set_OC(reader.EB());
            set_JC(reader.EB());
        }
        public byte? get_HC() {
            return slot;
        }
        private void set_HC(byte? value) {
            slot = value;
        }
        public byte get_OC() {
            return primary;
        }
        private void set_OC(byte value) {
            primary = value;
        }
        public byte get_JC() {
            return secondary;
        }
        private void set_JC(byte value) {
            secondary = value;
        }
        public byte UB {
            get {
                return 3;
            }
        }
        public byte[] TB() {
            byte encoded;
            byte? current = get_HC();
            // Mirrors the decoder: null becomes 0 and slot 4 becomes 5. Only slots 0 to 254
            // round-trip, because 255 + 1 wraps to 0 in the byte cast and would decode as null.
            encoded = current.HasValue ? (byte)(current.Value + 1) : (byte)0;
            return NME.MME.EB(NME.AB(encoded).CB(get_OC()).CB(get_JC()));
        }
    }
    public sealed class VME: OFB {
        protected override Shader PO() {
            return XQ.BP.BB;
        }
    }
    /// <summary>
    /// Controller that owns its VME view. It shows or hides the view and repositions it from TLE
    /// state messages, and refreshes it when BD.AD raises JC.
    /// </summary>
    public sealed class WME: Dalvitro.Unity.TTT.Runtime.XGD, IDisposable {
        private readonly VME view;
        private readonly CJE viewController;
        private readonly BJE stateHandler;
        private readonly HHD firstUpdater;
        private readonly VC subscriptions;
        private readonly HFD secondUpdater;
        private bool isLocked;
        private PFD owner;
        /// <summary>
        /// The view must exist before the updaters, the state handler and the controller that take
        /// it. Every channel and settings subscription is tied to subscriptions so that Dispose
        /// releases it together.
        /// </summary>
        public WME(PFD owner, JBB channel, byte index, ushort id) {
            subscriptions = new VC();
            FD = owner;
            view = new VME(subscriptions, index, id);
            firstUpdater = new HHD(view);
            secondUpdater = new HFD(view);
            stateHandler = new BJE(subscriptions, view);
            ((SD)view).LM(0.0f);
            viewController = new CJE(subscriptions);
            Dalvitro.Unity.TTT.Runtime.BD.AD.WC<OS>(new Action<OS>(HandleSetting), subscriptions);
            // This handler is added directly rather than through subscriptions, so Dispose removes
            // it separately.
            Dalvitro.Unity.TTT.Runtime.BD.AD.JC += new Action(Refresh);
            channel.QC<TLE>(new Action<TLE>(HandleState), subscriptions);
        }
        /// <summary>
        /// Starts with a no-op handler, so raising it in VE needs no null check.
        /// </summary>
        public event Action<FJD> HD = delegate { };
        /// <summary>
        /// Both accessors are empty, so handlers added here are dropped and never called.
        /// </summary>
        public event Action ID {
            add {
            }
            remove {
            }
        }
        public NFB GD {
            get {
                return view;
            }
        }
        public PFD FD {
            get {
                return owner;
            }
            private set {
                owner = value;
            }
        }
        public void Dispose() {
            subscriptions.Dispose();
            // Removal works with a new delegate because delegates compare equal when their target
            // and method match.
            Dalvitro.Unity.TTT.Runtime.BD.AD.JC -= new Action(Refresh);
        }
        public void JD(GYB settings) {
        }
        public void KD() {
            ((SD)view).KM(0.0f);
            viewController.FL(view);
        }
        /// <summary>
        /// Passes the piece's VL and WL.BB to its JP first, then raises HD with the same piece.
        /// </summary>
        public void VE(FJD piece) {
            piece.JP.JB(((QD)piece).VL, ((QD)piece).WL.BB);
            HD(piece);
        }
        /// <summary>
        /// Locks first so that TLE messages arriving afterwards cannot undo the hide done in KD.
        /// </summary>
        public void LD() {
            isLocked = true;
            KD();
        }
        public void MD() {
        }
        /// <summary>
        /// QD clears the lock again as well, so the explicit assignment here only matters for
        /// ordering.
        /// </summary>
        public void ND() {
            isLocked = false;
            QD();
        }
        public void OD() {
        }
        public void PD(FJD piece) {
        }
        public void QD() {
            isLocked = false;
            ((SD)view).LM(0.0f);
            viewController.RJ();
        }
        /// <summary>
        /// While locked, the message is dropped entirely and not even stateHandler sees it.
        /// </summary>
        private void HandleState(TLE state) {
            if (isLocked) {
                return;
            }
            // When PG is true, the view is set to 1.0 through ZJ.VB, released through RJ, and
            // moved to the position converted from AF. Otherwise it is set to 0.5 and handed to
            // FL.
            if (state.get_PG()) {
                ZJ.VB(view, 1.0f, true);
                viewController.RJ();
                ((QD)GD).VL = FNF.CB(state.get_AF());
            } else {
                ZJ.VB(view, 0.5f, true);
                viewController.FL(view);
            }
            // Runs for every unlocked message, whichever branch was taken above.
            stateHandler.JV(state);
        }
        private void HandleSetting(OS setting) {
            ((MFB)view).RS((int)setting.XB);
        }
        private void Refresh() {
            firstUpdater.BB();
            secondUpdater.CB();
        }
    }
    public sealed class XME: RFD {
        public XME(string name, int value, TCD settings): base(name, name, name, value, LQB.MB, settings) {
        }
    }
    /// <summary>
    /// Wraps a KJE and forwards the XGD members to it. It adds its own lock, moves the inner
    /// controller from TLE state messages, and answers channel requests with the last nonzero guest
    /// state reported by the inner controller.
    /// </summary>
    public sealed class YME: Dalvitro.Unity.TTT.Runtime.XGD, IDisposable {
        private readonly BJE stateHandler;
        private readonly VC subscriptions;
        private readonly KJE inner;
        private readonly JBB channel;
        private bool isLocked;
        private byte guestState;
        /// <summary>
        /// Private, so instances come only from NG or OG. Both channel subscriptions are tied to
        /// subscriptions and are released in Dispose.
        /// </summary>
        private YME(KJE inner, JBB channel) {
            this.inner = inner;
            this.channel = channel;
            subscriptions = new VC();
            stateHandler = new BJE(subscriptions, ((XGD)inner).GD);
            channel.RC(new Action<JBB>(SendGuestState), subscriptions);
            channel.QC<TLE>(new Action<TLE>(HandleState), subscriptions);
            // The inner controller reports guest state through this handler, and the stored value
            // is sent back out in SendGuestState.
            inner.add_UE(new Action<byte>(StoreGuestState));
        }
        public event Action<FJD> HD {
            add {
                ((XGD)inner).HD += value;
            }
            remove {
                ((XGD)inner).HD -= value;
            }
        }
        public event Action ID {
            add {
                ((XGD)inner).ID += value;
            }
            remove {
                ((XGD)inner).ID -= value;
            }
        }
        public void add_TE(Action handler) {
            inner.add_TE(handler);
        }
        public void remove_TE(Action handler) {
            inner.remove_TE(handler);
        }
        /// <summary>
        /// Builds an LJE over an SFD made from JQB.KD(index) and wraps it.
        /// </summary>
        [RF]
        public static YME NG(byte index, JBB channel) {
            SFD source = new SFD(JQB.KD((int)index));
            LJE controller = new LJE(source, 0);
            return new YME(controller, channel);
        }
        /// <summary>
        /// Builds an MJE over an XME named from the settings' IB, with a TCD of UCD.NC and 2, and
        /// wraps it.
        /// </summary>
        [RF]
        public static YME OG(HX settings, JBB channel) {
            XME source = new XME(((YW)settings).IB, 0, new TCD(UCD.NC, 2));
            MJE controller = new MJE(source, ((YW)settings).GB, ((YW)settings).NB);
            return new YME(controller, channel);
        }
        public NFB GD {
            get {
                return ((XGD)inner).GD;
            }
        }
        public PFD FD {
            get {
                return ((XGD)inner).FD;
            }
        }
        public void Dispose() {
            subscriptions.Dispose();
            ((IDisposable)inner).Dispose();
        }
        public void JD(GYB settings) {
            ((XGD)inner).JD(settings);
        }
        /// <summary>
        /// Locks and hides the inner view with KM(0) directly, without calling the inner
        /// controller's KD.
        /// </summary>
        public void KD() {
            isLocked = true;
            ((QD)((XGD)inner).GD).KM(0.0f);
        }
        public void VE() {
            inner.VE();
        }
        /// <summary>
        /// The inner controller's LD runs first, and then this wrapper locks itself.
        /// </summary>
        public void LD() {
            ((XGD)inner).LD();
            KD();
        }
        public void MD() {
            ((XGD)inner).MD();
        }
        /// <summary>
        /// The inner controller's ND runs first, and then QD unlocks this wrapper and shows the
        /// inner view.
        /// </summary>
        public void ND() {
            ((XGD)inner).ND();
            QD();
        }
        public void OD() {
            ((XGD)inner).OD();
        }
        public void PD(FJD piece) {
            ((XGD)inner).PD(piece);
        }
        public void QD() {
            isLocked = false;
            ((QD)((XGD)inner).GD).LM(0.0f);
        }
        /// <summary>
        /// Unlike WME, this maps PG to the inner controller's QD followed by WE at the converted
        /// position, or to its KD. stateHandler.JV still runs for every unlocked message.
        /// </summary>
        private void HandleState(TLE state) {
            if (isLocked) {
                return;
            }
            if (state.get_PG()) {
                ((XGD)inner).QD();
                Vector3 position = FNF.CB(state.get_AF());
                inner.WE(position);
            } else {
                ((XGD)inner).KD();
            }
            stateHandler.JV(state);
        }
        /// <summary>
        /// Ignores the JBB argument and sends the current guestState back on the channel as an OME.
        /// Before any nonzero state arrives, it sends 0.
        /// </summary>
        private void SendGuestState(JBB source) {
            channel.OC<OME>(new OME(guestState));
        }
        /// <summary>
        /// Zero never overwrites the stored value, so a report of 3 followed by 0 leaves guestState
        /// at 3.
        /// </summary>
        private void StoreGuestState(byte state) {
            if (state == 0) {
                return;
            }
            guestState = state;
        }
    }
}
