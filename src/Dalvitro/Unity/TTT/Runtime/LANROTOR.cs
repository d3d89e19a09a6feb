/*
 * Sets shared JPB values, calls GMD.FB, and returns a new CLD whose ME callback takes its HM round
 * and chains MC.EB on that round's ME, ending in LE. Dispose does nothing and GB returns null.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LANROTOR : WBB, IDisposable
    {
        public void Dispose()
        {
        }

        public CLD FB()
        {
            JPB.VB.UB = GNB.EB;
            JPB.UB.YB = 0.7f;
            JPB.UB.BC = 0.25f;
            GMD.FB();
            var controller = new CLD();
            controller.ME(() =>
            {
                var round = controller.HM();
                MC.EB(round.ME).HB(0.1f).GB(round.LE).FB(null);
            });
            return controller;
        }

        public DVD GB()
        {
            return null;
        }
    }
}
