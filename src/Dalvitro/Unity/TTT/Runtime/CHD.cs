namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A ‘chainer’ data-structure that expresses a game-state-machine executor 
    /// with composed methods that may be expressed as an intuitive "pipeline".
    /// Each method will append another entry into the executor’s call-sequence.
    /// </summary>
    public sealed class CHD : BHD
    {
        public override void GE() {
            UE(PB).BB<BID>(DD).FB<HID>(TB);
            UE(DD).EB(KD).BB(OD).CB<YHD>(BD).FB<DID>(AD).GB(TB);
            UE(BD).BB<DID>(AD).CB<HID>(TB);
            UE(AD).EB(LD).CB<AID>(PB).GB(TB);
            UE(TB).EB(SD).BB(MD).CB<RHD>(QB).FB<NHD>(HD);
            UE(QB).EB(EC);
            UE(HD).EB(DC);
        }
    }

    /// <summary>
    /// A ‘chainer’ data-structure that expresses a game-state-machine executor 
    /// with composed methods that may be expressed as an intuitive "pipeline".
    /// Each method will append another entry into the executor’s call-sequence.
    /// </summary>
    public sealed class DHD : BHD
    {
        public override void GE() {
            UE(OB).EB(SD).BB(MD).BB(ND).CB<BID>(DD).FB<CID>(TB);
            UE(DD).EB(KD).EB(JD).CB<YHD>(BD).GB(TB);
            UE(BD).BB<EID>(AD).FB<FID>(NB).FB<NXB>(TB).FB<HID>(TB);
            UE(AD).EB(LD).CB<AID>(WB).GB(TB);
            UE(NB).EB(ID).DB<NHD>(OB);
            UE(WB).BB<DID>(XB).FB<HID>(TB);
            UE(TB).EB(MD).CB<RHD>(QB).FB<NHD>(OB);
            UE(QB).EB(EC);
            UE(XB).EB(CC);
        }
    }

    /// <summary>
    /// A ‘chainer’ data-structure that expresses a game-state-machine executor 
    /// with composed methods that may be expressed as an intuitive "pipeline".
    /// Each method will append another entry into the executor’s call-sequence.
    /// </summary>
    public sealed class EHD : BHD
    {
        public override void GE() {
            UE(YB).EB(QD).BB(PD).DB<PHD>(GD);
            UE(GD).EB(RD).CB<AID>(WB).GB(TB);
            UE(WB).BB<EID>(ZB).FB<CID>(TB).FB<FID>(NB).FB<HID>(TB);
            UE(ZB).EB(CC);
            UE(TB).EB(MD).CB<RHD>(YB).FB<NHD>(HD);
            UE(NB).EB(MD).DB<RHD>(YB);
            UE(HD).EB(DC);
        }
    }
}
