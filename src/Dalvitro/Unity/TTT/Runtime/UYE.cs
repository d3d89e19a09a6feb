/*
 * Moves the object AB between fixed poses and keeps an RYE in step with it. ZC, SC, TC and WC each
 * build a new RYE from results.EC and set a pose without animation. NC, YC, OC and RC tween AB
 * over 0.9 s toward the tags of one tier and call the matching RYE method. One of the setup
 * methods has to run first, because the tween methods read nameTags.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UYE : ZXE
    {
        /// <summary>
        /// Created by ZC or SetUpView, and UB disposes the instance current at that time.
        /// </summary>
        private RYE nameTags;

        public UYE(Action primaryAction, Action secondaryAction, Action extraAction, GEF context) : base(context)
        {
            MB = primaryAction;
            NB = secondaryAction;
            OB = extraAction;
        }

        /// <summary>
        /// Works in two stages. First a 0.9 s tween goes to (-5.8, 930, -240). Then, through
        /// BJ.AB(1f).BB, a second 0.9 s tween goes to (-5.8, 405.5, -6.3), and after it onDone is
        /// handed to MC.
        /// </summary>
        public void NC(Action onDone)
        {
            TR.MB.UB().WB();
            NJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 65f, 2f, null, null);
            NJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(-5.8f, 930f, -240f), 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
            nameTags.NC();
            BJ.AB(1f).BB(() =>
            {
                NJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 41.7f, 0f, 0f, null);
                NJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(-5.8f, 405.5f, -6.3f), 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
                MC(onDone);
            });
        }

        /// <summary>
        /// groupIndex must be from 0 to 7 to index nameTags.EC. The values 80 and 353 and the
        /// EC[].OB target are the same pose that TC sets without animation.
        /// </summary>
        public void YC(int groupIndex, Action onDone)
        {
            TR.MB.UB().WB();
            NJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 80f, 353f, null, null);
            NJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, nameTags.EC[groupIndex].OB, 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
            nameTags.EC.AB(x => x.UB());
            BJ.AB(0.9f).BB(() =>
            {
                KB.VQ(0f, 0.4f, true);
                PB.VQ(0f, 0.4f, true);
                onDone.Invoke();
            });
        }
        
        /// <summary>
        /// quarterIndex must be from 0 to 3. The tween ends at the values (110, 0, FC[].PB) that WC
        /// sets directly.
        /// </summary>
        public void OC(int quarterIndex, Action onDone)
        {
            TR.MB.UB().WB();
            NJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 110f, 0f, null, null);
            NJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, nameTags.FC[quarterIndex].PB, 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
            nameTags.LC();
            MC(onDone);
        }
        
        /// <summary>
        /// semiIndex must be 0 or 1. Unlike the other methods, this one turns AB with NJ.PB in
        /// Space.Self. Its target GC[].PB is the one SC sets directly.
        /// </summary>
        public void RC(int semiIndex, Action onDone)
        {
            TR.MB.UB().WB();
            NJ.PB(AB, null, 0.9f, null, iTween.EaseType.easeInOutQuad, iTween.LoopType.none, Space.Self, -30f, 4.5f, null, null);
            NJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, nameTags.GC[semiIndex].PB, 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
            nameTags.MC();
            MC(onDone);
        }

        /// <summary>
        /// results.YB indexes nameTags.GC here, so it must be 0 or 1. TC uses it to index EC (0 to
        /// 7) and WC to index FC (0 to 3).
        /// </summary>
        public void SC(WYE results)
        {
            SetUpView(results);
            AB.EM = ZJ.KB(new Vector3(80f, 4.5f, 0f));
            AB.CM = nameTags.GC[results.YB].PB;
            QB = AC(FB);
            nameTags.HC(results);
            nameTags.DC.VB(results.VB);
            OOD.DB(results.DC);
        }

        public void ZC(WYE results)
        {
            // Unlike SetUpView, this uses ZXE.WB with MB and fills only the group tier through IC.
            nameTags = new RYE(results.EC);
            LC("KnockoutVerticalView");
            QB = BC(FB);
            PB = ZXE.WB(CB, MB);
            nameTags.IC(results);
            OOD.DB(results.DC);
        }

        public void TC(WYE results)
        {
            SetUpView(results);
            AB.EM = ZJ.KB(new Vector3(80f, 353f, 0f));
            AB.CM = nameTags.EC[results.YB].OB;
            QB = EC(FB);
            nameTags.JC(results);
            OOD.DB(results.DC);
        }
        
        public void WC(WYE results)
        {
            SetUpView(results);
            AB.EM = ZJ.KB(new Vector3(110f, 0f, 0f));
            AB.CM = nameTags.FC[results.YB].PB;
            QB = FC(FB);
            nameTags.KC(results);
            OOD.DB(results.DC);
        }

        protected override void UB()
        {
            IJ.AB(nameTags);
        }

        /// <summary>
        /// Shared by SC, TC and WC. It must run before they read nameTags, because it creates the
        /// RYE they use.
        /// </summary>
        private void SetUpView(WYE results)
        {
            LC("KnockoutVerticalView");
            PB = ZXE.YB(CB, NB);
            nameTags = new RYE(results.EC);
        }
    }
}
