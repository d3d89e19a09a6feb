/*
 * Implements IU and IDisposable. Dispose, FB and GB do nothing except pass a fixed label string to
 * the IB extension.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JU : IU, IDisposable
    {
        public JU()
        {
        }

        public void Dispose()
        {
            "NullMatchMaker.Dispose".IB();
        }

        public void FB()
        {
            "NullMatchMaker.MakeMatch".IB();
        }

        public void GB()
        {
            "NullMatchMaker.RespondToInvitation".IB();
        }
    }
}
