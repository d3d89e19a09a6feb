/*
 * Builds an offer dialog under its own root node. The dialog is a panel with a close button, a
 * title, a body text, an icon taken from a name object, a particle effect, and either a price
 * container or a single buy button depending on modeFactory.JB. UB appends the buy and continue
 * actions, registers CloseSuccessfulDialog with the coins controller, runs JI.QB on the panel and
 * starts the particle effect. The buy path and the close path both pass CloseSuccessfulDialog to
 * the controller's CB before running their stored actions, and Dispose passes it to BB. SB and TB
 * each run a call on the panel with Dispose passed in as an argument.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A
{
    public sealed class DOE : RV, QV, IDisposable
    {
        private readonly RCF _ttModeDTO;
        private readonly KV _coinsController;
        private readonly QD _root;
        private readonly SM _awayFactoryNameObject;
        private readonly EZB _successfulDialogObject;

        /// <summary>
        /// Both actions start as empty lambdas so the buy and close paths can invoke them before UB
        /// runs. UB appends to them with +=, so repeated UB calls run every added action.
        /// </summary>
        private Action _onBuyButtonCallback;
        private Action _onContinueButtonCallback;

        private BWB _particleEffect;

        public DOE(
            float depth,
            int gameModeID,
            RCF ttModeDTO,
            MAF modeFactory,
            KV coinsController,
            WJ serviceLocator = null)
        {
            _onBuyButtonCallback = () => { };
            _onContinueButtonCallback = () => { };

            _ttModeDTO = ttModeDTO;
            _coinsController = coinsController;

            _root = new KI("SkinPointOfSaleOfferDialog", null, MG.CB(new MG(0f, 0f)), null, null, depth);

            _successfulDialogObject =
                FDF.RB(
                    _root,
                    (float)VG.BB(VG.BB(225f)),
                    false,
                    18,
                    11,
                    0f,
                    new QG((float)VG.BB(VG.BB(160f)), (float)-WNF.NB),
                    "Vertical Red Black Panel");

            // The panel's close button goes straight to CloseSuccessfulDialog, the same handler
            // the coins controller receives in UB, so either source runs the continue actions.
            FDF.GB(
                _successfulDialogObject,
                _successfulDialogObject.MR,
                CloseSuccessfulDialog,
                null,
                null,
                2f,
                UG.CB(new UG(593f, -23f)),
                "CloseButton");

            // Must be created before CreateModeIcons, which reads its VB. Dispose releases it by
            // casting to WD<SM>.
            _awayFactoryNameObject =
                new TM(
                        NNE.DB.EB.CB,
                        NNE.DB.FB.HB.BB,
                        null
                    )
                    .RB();

            CreateTitleContainer(ttModeDTO.FB.LB);

            CreateContent(ttModeDTO.EB.LB);

            CreateModeIcons();

            // Exactly one buy control is created. When JB is true it is a price container showing
            // OB with IB as the currency text; otherwise it is a plain button labelled with the
            // DTO's AB text. Both route to CloseSuccessfulDialogWithBuyCallback.
            if (modeFactory.JB)
            {
                CreatePriceContainer(modeFactory.OB, modeFactory.IB);
            }
            else
            {
                CreateBuyButton();
            }

            WithOfferObserver(gameModeID, modeFactory, serviceLocator);
        }

        /// <summary>
        /// Only builds the particle effect, using BNC.GB when no service locator was passed. UB
        /// calls KB on it, so it must be created before UB runs.
        /// </summary>
        private void WithOfferObserver(int gameModeID, MAF modeFactory, WJ serviceLocator)
        {
            _particleEffect = new BWB(
                gameModeID,
                _successfulDialogObject,
                UG.CB(new UG(110f, 178f)),
                EI.CB(new EI(210f, 240f)),
                null,
                modeFactory.LB,
                serviceLocator ?? BNC.GB
            );
        }

        /// <summary>
        /// Runs ZJ.EB on the panel instead of JI.QB and passes Dispose in the same way; unlike SB
        /// it makes no ES.MB call.
        /// </summary>
        public void TB()
        {
            BD.YC.HB();

            ZJ.EB(
                _successfulDialogObject,
                0f,
                null,
                iTween.EaseType.linear,
                null,
                true,
                iTween.LoopType.none,
                null,
                0.2f,
                null,
                Dispose);
        }

        public void SB()
        {
            BD.YC.HB();

            JI.QB(
                _successfulDialogObject,
                null,
                iTween.EaseType.linear,
                true,
                null,
                0.4f,
                null,
                (float)WNF.NB,
                null,
                iTween.LoopType.none,
                Dispose,
                null);

            ES.MB.FD().WB(0f);
        }

        /// <summary>
        /// Each mention of CloseSuccessfulDialog creates a new delegate, but delegates for the same
        /// method on the same instance compare equal, so the one given to BB here equals the one
        /// given to DB in UB.
        /// </summary>
        public void Dispose()
        {
            _coinsController.BB(CloseSuccessfulDialog);
            ((WD<SM>)_awayFactoryNameObject).SB();
            UJ.AB(_root);
            UJ.AB(_particleEffect);
        }

        /// <summary>
        /// Opens the offer. CloseSuccessfulDialog stays registered through DB until a buy, a close
        /// or Dispose hands the same handler to CB or BB.
        /// </summary>
        public void UB(Action onBuyButtonCallback, Action onCloseButtonCallback)
        {
            BD.YC.HB();

            _onBuyButtonCallback += onBuyButtonCallback;
            _onContinueButtonCallback += onCloseButtonCallback;

            _coinsController.DB(CloseSuccessfulDialog);

            JI.QB(
                _successfulDialogObject,
                null,
                iTween.EaseType.linear,
                true,
                null,
                0.4f,
                null,
                WG.BB(WG.BB(140f)),
                null,
                iTween.LoopType.none,
                BD.YC.IB,
                null);

            ES.MB.VD().WB(0f);

            _particleEffect.KB();
        }

        private void CreateContent(string text)
        {
            FDF.OB(
                _successfulDialogObject,
                text,
                UG.CB(new UG(419f, 131f)),
                XQ.AO.FB(30),
                2,
                TextAnchor.UpperCenter,
                null,
                9f,
                null,
                1f,
                null,
                null,
                default(CCText.BoundingMode),
                "Body");
        }

        private void CreateBuyButton()
        {
            var buyButton = FDF.IB(
                _successfulDialogObject,
                _ttModeDTO.AB.LB,
                2f,
                UG.CB(new UG(423f, 295f)),
                XQ.AO.WN.DD,
                null,
                "Buy button");

            // The buy action is attached through JI.JB rather than passed as an FDF.IB argument.
            JI.JB(buyButton, CloseSuccessfulDialogWithBuyCallback);
        }

        private void CreateModeIcons()
        {
            FDF.JB(
                _successfulDialogObject,
                ONE.EB,
                _awayFactoryNameObject.VB,
                UG.CB(new UG(421f, -50f)),
                YM.BB,
                "Icon",
                2f,
                null,
                1f);
        }

        /// <summary>
        /// Groups the price value, the currency text and a clickable area in one KI node placed on
        /// the same row (y 295) as the plain buy button. Only the clickable area is wired to
        /// CloseSuccessfulDialogWithBuyCallback; the two texts carry no action.
        /// </summary>
        private void CreatePriceContainer(string priceValue, string currencyIcon)
        {
            var priceObject = new KI(
                "Price Container",
                null,
                UG.CB(new UG(380f, 295f)),
                _successfulDialogObject,
                null,
                0f
                );

            FDF.FB(
                priceObject,
                CloseSuccessfulDialogWithBuyCallback,
                UG.CB(new UG(37f, 0f)),
                EI.CB(new EI(187f, 53f)),
                null,
                3f,
                "Clickable Area"
                );

            FDF.IB(
                priceObject,
                priceValue,
                2f,
                UG.CB(new UG(0f, 0f)),
                XQ.AO.WN.DD,
                null,
                "Price Value"
                );

            FDF.IB(
                priceObject,
                currencyIcon,
                2f,
                UG.CB(new UG(92f, 8f)),
                XQ.AO.WN.ZC,
                null,
                "Price Currency"
           );
        }

        private void CreateTitleContainer(string modeName)
        {
            FDF.OB(
                _successfulDialogObject,
                modeName,
                UG.CB(new UG(422f, 71f)),
                XQ.AO.QB(
                    0.7f,
                    FNB.AB),
                2,
                TextAnchor.UpperCenter,
                TextAlignment.Center,
                12f,
                null,
                1f,
                null,
                null,
                default(CCText.BoundingMode),
                "Title");
        }

        /// <summary>
        /// Unregisters CloseSuccessfulDialog through CB before running the buy actions, in the same
        /// order CloseSuccessfulDialog uses for the continue actions. Neither path disposes the
        /// dialog.
        /// </summary>
        private void CloseSuccessfulDialogWithBuyCallback()
        {
            BD.YC.HB();

            _coinsController.CB(CloseSuccessfulDialog);
            _onBuyButtonCallback();
        }

        /// <summary>
        /// Shared by the panel's close button and the handler registered with the coins controller.
        /// BD.YC.HB runs before unregistering, matching the buy path.
        /// </summary>
        private void CloseSuccessfulDialog()
        {
            BD.YC.HB();

            _coinsController.CB(CloseSuccessfulDialog);
            _onContinueButtonCallback();
        }
    }
}
