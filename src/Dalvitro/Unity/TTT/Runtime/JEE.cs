/*
 * Extends the round resolution by sending the own score as a DHE through MR.JC. A DHE reply writes
 * its GF into the opponent score that ResolveRound later reads. EB receives 5 and the empty Ignore
 * handler.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JEE : IEE
    {
        public JEE(MFE owner) : base(owner) { }

        private void OnDataReceived(DHE data) => GE.LR.XN.QB.CB(data.GF);

        protected override void KN()
        {
            // Runs first so the NR.ZL callback is registered before the score exchange starts.
            base.KN();
            uint ownScore = GE.LR.WN.QB.DB;
            MR.JC(new DHE(ownScore)).CB<DHE>(OnDataReceived).EB(5, Ignore).LB();
        }

        private static void Ignore()
        {
        }
    }
}
