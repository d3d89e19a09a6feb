/*
 * Runs actions supplied by the caller. MB follows its action with SLD.GB() and UKD.AB(ZMC.CB,
 * null, 1.1f), while NB and OB only run the action. Dispose has no body, and PB passes 0 to WB on
 * ES.MB.ID().
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZAC : LPB, IDisposable
    {
        public void Dispose()
        {
        }

        public void MB(Action action)
        {
            action();
            SLD.GB();
            UKD.AB(ZMC.CB, null, 1.1f);
        }

        public void NB(Action action)
        {
            action();
        }

        public void OB(Action action)
        {
            action();
        }

        public void PB()
        {
            ES.MB.ID().WB(0f);
        }
    }
}
