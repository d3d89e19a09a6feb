/*
 * Wraps an MZ profile panel created by OZ for one user. LE registers the view and opens the panel;
 * panel close calls BD.YC.HB and then onClose.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ProfileView: IDisposable, ECB
    {
        private readonly Action onClose;
        private readonly MZ profile;

        public ProfileView(UW user, Action onClose)
        {
            this.onClose = onClose;

            OZ profiles = OD.DB<OZ>();
            profile = profiles.CreateProfile(user,OnProfileClosed,null);
        }
        public void LE(Action callback = null)
        {
            LHB.EB(this);
            profile.UI(()=>
            {
                // The optional callback goes through HG.BB, then BD.YC.IB runs.
                HG.BB(callback);
                BD.YC.IB();
            });
        }
        public void Dispose()
        {
            UJ.AB(profile);
        }
        public void ME(Action callback)
        {
            profile.VI(callback);
        }
        private void OnProfileClosed()
        {
            BD.YC.HB();
            onClose();
        }
    }
}
