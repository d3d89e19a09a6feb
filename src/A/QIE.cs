/*
 * Extends XHE with a private FID machine. The constructor hands every argument to the base, then
 * wires nine machine events to handlers, two of them local. BE passes incoming packets to the
 * machine's PE, and CE calls its TE. HandleRebuild calls SB.TB before putting new OB and NB
 * objects in place.
 */
using Dalvitro.Unity.TTT.Runtime;
namespace A
{
    public sealed class QIE : XHE
    {
        private readonly FID machine;
        public QIE(VFD area, KFB settings, byte slots, ushort capacity, XJC factories, bool autoStart = true) : base(area, settings, slots, capacity, factories, autoStart)
        {
            machine = new FID();
            machine.HE += new GID(RD);
            machine.IE += new GID(HandleReset);
            machine.KD += new GID(SD);
            machine.JE += new GID(TD);
            machine.RD += new GID(UD);
            machine.KE += new GID(VD);
            machine.LE += new GID(YD);
            machine.ME += new GID(HandleRebuild);
            machine.OE += new GID(ZD);
        }
        private void HandleReset()
        {
            SB.UB();
        }
        private void HandleRebuild()
        {
            SB.TB();
            SB.OB = new RCD();
            SB.NB = new IHD();
        }
        protected override void BE(GYB packet)
        {
            machine.PE(packet);
        }
        protected override void CE()
        {
            machine.TE();
        }
    }
}
