/*
 * Builds an offer dialog for a WVE under an AI named SkinPointOfSaleOfferDialog. Its panel holds a
 * close button, a title, a body, an icon from its own atlas and a WDC preview of offer.EB. When
 * offer.DB is true it also shows a price readout, and otherwise a text buy button. SB stores buy
 * and close continuations, hands OnClose to the UBB through DB and starts the entry tween. OnBuy
 * and OnClose each call CB with OnClose and then invoke their continuation. QB (via ZH.QB) and RB
 * (via NJ.EB) both end in Dispose through a tween completion callback.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KFF : DCB, CCB, IDisposable
    {
        /// <summary>
        /// Empty defaults let OnBuy and OnClose run before SB is called. SB appends to them with
        /// +=.
        /// </summary>
        private Action onBuy = () => { };
        private Action onClose = () => { };
        private readonly UBB backButton;
        private readonly OD root;
        private readonly HM iconAtlas;
        private readonly CHC panel;
        private readonly QUF texts;
        private readonly WVE offer;
        private WDC preview;
        
        public KFF(WVE offerInfo, float depth, int count, QUF textSet, UBB backButtons, KJ style = null)
        {
            offer = offerInfo;
            texts = textSet;
            backButton = backButtons;
            root = new AI("SkinPointOfSaleOfferDialog", null, EG.CB(new EG(0f, 0f)), null, null, depth);
            panel = JVF.LB(root, 0.35f, false, 0x12, 0xb, 0f, new IG((float) NG.BB(NG.BB(160f)), (float) (-VHG.PB)), "Vertical Red Black Panel");
            JVF.CB(panel, panel.YR, OnClose, MM.Default, null, null, 2f, MG.CB(new MG(593f, -23f)), "CloseButton");
            // Must be created before AddIcon, which draws iconAtlas.OB. Dispose later calls MB on
            // it.
            iconAtlas = new IM(CFF.DB.EB.CB, CFF.DB.FB.GB.BB, null).LB();
            AddTitle(textSet.FB.IB);
            AddBody(textSet.DB.IB);
            AddIcon();
            // Both branches wire their clickable element to OnBuy: the clickable area over the
            // price and currency (offer.CB and offer.BB), or the text button.
            if (offerInfo.DB)
            {
                AddPrice(offerInfo.CB, offerInfo.BB);
            }
            else
            {
                AddBuyButton();
            }
            CreatePreview(count, style);
        }

        public void QB()
        {
            ZC.WC.HB();
            ZH.QB(panel, null, global::iTween.EaseType.linear, true, null, 0.4f, null, (float) VHG.PB, null,
                global::iTween.LoopType.none, Dispose, null);
            TR.MB.FD().WB(0f);
        }

        public void Dispose()
        {
            // Dispose calls BB with OnClose on the back button whether or not OnBuy or OnClose has
            // already passed it to CB.
            backButton.BB(OnClose);
            iconAtlas.MB();
            IJ.AB(root);
            IJ.AB(preview);
        }

        public void RB()
        {
            ZC.WC.HB();
            NJ.EB(panel, 0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null,
                0.2f, null, Dispose);
        }

        public void SB(Action buy, Action close)
        {
            ZC.WC.HB();
            onBuy += buy;
            onClose += close;
            // The same OnClose method is also wired to the close button in the constructor, so
            // both paths run one handler.
            backButton.DB(OnClose);
            ZH.QB(panel, null, global::iTween.EaseType.linear, true, null, 0.4f, null, OG.BB(OG.BB(140f)), null,
                global::iTween.LoopType.none, ZC.WC.IB, null);
            TR.MB.VD().WB(0f);
            preview.KB();
        }

        private void CreatePreview(int count, KJ style)
        {
            preview = new WDC(count, panel, MG.CB(new MG(110f, 178f)), UH.CB(new UH(210f, 240f)), null,
                offer.EB, style ?? WTC.GB);
        }

        private void AddBody(string text)
        {
            YHC.XR("Body", text, null, LQ.JN.BB, NG.BB(NG.BB(30f)), panel, MG.CB(new MG(422f, 190f)), null,
                2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(407f)), null,
                GHC.Lower, XHC.Layer, ZHC.LeftToRightTopToBottom,
                null, null, null, null, null, null, 0.8f, 0.8f, null, null, false);
        }

        private void AddBuyButton()
        {
            ZH.JB(YHC.XR("Buy button", texts.AB.IB, XGC.PB, null, NG.BB(NG.BB(57f)), panel,
                MG.CB(new MG(422f, 326f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(420f)), null,
                GHC.Context, XHC.Layer, ZHC.LeftAndRightTopToBottom,
                12.666667f, null, null, NG.BB(NG.BB(3.42f)), null, null, null, null, null, null, false), OnBuy);
        }
        
        private void AddIcon()
        {
            JVF.FB(panel, iconAtlas.OB, MUE.EB, MG.CB(new MG(421f, -50f)), null, default(Vector3), 2f, 1f, "Icon", MM.Context);
        }

        private void AddPrice(string price, string currency)
        {
            var priceContainer = new AI("Price Container", null, null, panel, null, 0f);
            YHC priceValue = YHC.XR("Price Value", price, XGC.PB, null, NG.BB(NG.BB(57f)), priceContainer, null, null,
                2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(200f)), null,
                GHC.Upper, XHC.Context, ZHC.LeftAndRightTopToBottom,
                null, null, null, NG.BB(NG.BB(3.42f)), null, null, null, null, null, null, false);
            // The currency label sits right of the value label, offset by the value's CN.DB plus
            // NG.BB(NG.BB(8f)). The value label therefore has to be created first so its size
            // exists.
            YHC priceCurrency = YHC.XR("Price Currency", currency, XGC.PB, null, NG.BB(NG.BB(38f)), priceContainer,
                new IG(priceValue.CN.DB + (float) NG.BB(NG.BB(8f)), -(float) OG.BB(OG.BB(1f))), null,
                2f + YHC.JU(0.1f), null, null, null, null, null,
                GHC.Upper, XHC.Context, ZHC.LeftAndRightTopToBottom,
                null, null, null, NG.BB(NG.BB(2.432f)), null, null, null, null, null, null, false);

            // The width is the sum of both labels' CN.DB plus NG.BB(NG.BB(50f)). The height is
            // OG.BB(OG.BB(...)) of the larger CN.CB plus OG.BB(OG.BB(10f)), so the area spans the
            // taller label.
            var clickableSize = new MK(priceValue.CN.DB + priceCurrency.CN.DB + (float) NG.BB(NG.BB(50f)),
                (float) OG.BB(OG.BB(Math.Max(priceValue.CN.CB, priceCurrency.CN.CB))) + (float) OG.BB(OG.BB(10f)));
            JVF.BB(priceContainer, OnBuy, MG.CB(new MG(81f, -21f)), clickableSize, null, 3f, "Clickable Area");

            float priceWidth = priceValue.CN.DB + priceCurrency.CN.DB;
            // Centres the pair in a span of width b starting at a, where a and b are the NG.BB
            // values of 202 and 417. For example, with label widths 100 and 40, x = a + (b − 140)
            // / 2, so the leftover width is split evenly on both sides.
            priceContainer.YL = IG.LB(new IG((float) NG.BB(NG.BB(202f)) + ((float) NG.BB(NG.BB(417f)) - priceWidth) / 2f,
                (float) OG.BB(OG.BB(322f))));
        }

        private void AddTitle(string text)
        {
            YHC.XR("Title", text, null, LQ.JN.DB, NG.BB(NG.BB(40f)), panel, MG.CB(new MG(422f, 95f)), null,
                2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(390f)), null,
                GHC.Lower, XHC.Layer, ZHC.LeftAndRightTopToBottom,
                null, null, null, NG.BB(NG.BB(4f)), null, null, null, null, null, null, false);
        }

        private void OnBuy()
        {
            ZC.WC.HB();
            backButton.CB(OnClose);
            onBuy();
        }

        private void OnClose()
        {
            ZC.WC.HB();
            backButton.CB(OnClose);
            onClose();
        }
    }
}
