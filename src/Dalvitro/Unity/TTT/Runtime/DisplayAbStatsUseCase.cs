/*
 * LFF keeps the current OSF in BB, a view in IB, a TC created in the constructor and disposed by
 * Dispose, and an Action that JB invokes. NFF's HB first passes the chosen skin to IB.SC. If
 * get_OB is true, it hands BB back to IB.SC. If get_MB equals EIB.DIB.AB, it opens a VEB through
 * the ACB queue. Otherwise it stores the skin in BB and its get_IB in the HEB's SB. While that
 * dialog is open, the purchasing flag makes OnBack call UB on the back event.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class LFF : IDisposable
    {
        protected readonly TC AB;
        protected OSF BB;
        private readonly Action callback;
        private LOF view;
        
        public LOF IB
        {
            get => view;
            set => view = value;
        }
        
        protected LFF(Action onDone)
        {
            callback = onDone;
            AB = new TC();
        }

        public void Dispose()
        {
            AB.Dispose();
        }

        public void JB()
        {
            callback();
        }

        public virtual void HB(OSF skin)
        {
        }

        public void KB(OSF skin)
        {
            BB = skin;
        }
    }

    
    public sealed class NFF : LFF
    {
        private readonly HEB settings;
        private readonly ACB dialogs;
        private bool purchasing;

        public NFF(HEB skinSettings, ACB dialogQueue, Action onDone) : base(onDone)
        {
            settings = skinSettings;
            dialogs = dialogQueue;
            dialogQueue.IB();
            // The handler is registered together with AB, the TC that LFF.Dispose disposes.
            ZC.YC.WC<ZR>(OnBack, AB);
        }
        
        public override void HB(OSF skin)
        {
            IB.SC(skin);
            if (skin.get_OB())
            {
                IB.SC(BB);
                return;
            }
            if (skin.get_MB() == EIB.DIB.AB)
            {
                ShowPurchase(skin);
                return;
            }
            IB.PC();
            BB = skin;
            settings.SB = BB.get_IB();
        }

        private void OnBack(ZR backEvent)
        {
            if (purchasing)
            {
                backEvent.UB();
            }
        }

        private void ShowPurchase(OSF skin)
        {
            purchasing = true;
            IB.NC();
            // Only the third callback sets this, after storing the skin in BB and SB, so the
            // closing callback calls IB.RC only in that case.
            var enter = false;
            var dialog = new VEB(skin.get_NB(), skin.get_LB(), skin.get_GB(), () => IB.MC(skin), () => IB.OC(skin), () =>
            {
                enter = true;
                BB = skin;
                settings.SB = BB.IB;
            }, RestoreSelection, () =>
            {
                purchasing = false;
                IB.QC();
                if (enter)
                {
                    IB.RC(skin);
                }
            });
            dialogs.GB(dialog);
        }
        private void RestoreSelection()
        {
            IB.SC(BB);
        }
    }
}
