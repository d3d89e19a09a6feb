/*
 * Builds a result dialog under a new root node at the given depth. The dialog is one panel, and a
 * name graphic, a title, a body text formatted with the factory short name, a continue button and
 * a particle effect are all parented to it. UB opens it: it appends the caller's close action,
 * runs JI.QB on the panel and starts the particle effect. The continue button then runs
 * CloseSuccessfulDialog, which invokes the appended close actions. SB, and TB which only forwards
 * to it, runs JI.QB again with Dispose handed in as an argument; Dispose releases the two
 * materials, the name object, the root and the particle effect.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
    public sealed class COE : SV, QV, IDisposable
    {
        private readonly int _gameModeID;
        /// <summary>
        /// Chosen once in the constructor by GetTitleMaterial, so it is always one of the two
        /// materials below and never a separate instance; that is why Dispose releases nothing
        /// extra for it.
        /// </summary>
        private readonly XD _miliciaMaterial;
        private readonly MAF _modeFactory;
        private readonly XD _mutantschMaterialLight;
        private readonly XD _mutantschMaterialRainbow;
        private readonly QD _root;
        private readonly WJ _serviceLocator;
        private readonly EZB _successfulDialogObject;
        private readonly RCF _ttModeDTO;
        private SM _awayFactoryNameObject;
        /// <summary>
        /// Starts as an empty lambda so CloseSuccessfulDialog can invoke it without a null check
        /// even when UB was never called.
        /// </summary>
        private Action _onCloseButtonCallback;

        private BWB _particleEffect;

        public COE(float depth, int gameModeID, string factoryShortName, RCF ttModeDTO, MAF modeFactory,
            WJ serviceLocator = null)
        {
            _onCloseButtonCallback = () => { };

            _gameModeID = gameModeID;
            _ttModeDTO = ttModeDTO;
            _modeFactory = modeFactory;
            _serviceLocator = serviceLocator;

            // Both materials are built before the title material is chosen, because
            // GetTitleMaterial measures with the light one and returns one of these fields; moving
            // that call above these assignments would read them before they are set.
            _mutantschMaterialLight =
                ((YD)XQ.AO.JB(
                    40,
                    0.3f,
                    Color.black)).RB();

            _mutantschMaterialRainbow =
                ((YD)XQ.AO.JB(
                    30,
                    0.3f,
                    Color.black)).RB();

            _miliciaMaterial = GetTitleMaterial(modeFactory.NB);

            _root =
                new KI(
                    "SkinPointOfSaleSuccessDialog",
                    null,
                    MG.CB(new MG(0f, 0f)),
                    null,
                    null,
                    depth);

            // Every element created below is parented to this panel, so it must be assigned before
            // the Create calls run.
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

            CreateAwayFactoryName();
            CreateTitleContainer();
            // factoryShortName is used only here as the single format argument and is not stored.
            CreateContent(JK.BB(ttModeDTO.GB.LB, new object[] { factoryShortName }));
            CreateContinueButton();
            // UB calls KB on this object without a check, so it has to be created in the
            // constructor rather than on demand.
            CreateParticleEffect();
        }

        /// <summary>
        /// WNF.NB is passed here, and its negation is passed to QG when the panel is built; Dispose
        /// is handed to JI.QB as an argument, so the dialog is torn down through that call rather
        /// than directly here.
        /// </summary>
        public void SB()
        {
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
        /// The title material needs no release of its own, since it is one of the two materials
        /// released here.
        /// </summary>
        public void Dispose()
        {
            ((WD<XD>)_mutantschMaterialLight).SB();
            ((WD<XD>)_mutantschMaterialRainbow).SB();
            PM.AB<SM>(_awayFactoryNameObject);
            UJ.AB(_root);
            UJ.AB(_particleEffect);
        }

        public void TB()
        {
            SB();
        }

        public void UB(Action callback)
        {
            // Appended with +=, so calling UB twice makes the continue button run the callback
            // twice.
            _onCloseButtonCallback += callback;

            ES.MB.GD().WB(0f);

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
                () =>
                {
                    BD.YC.IB();
                    ES.MB.UD().WB(0f);
                    ES.LB.AB().WB(0.3f);
                },
                null);

            // Requires the constructor to have run CreateParticleEffect, which it always does.
            _particleEffect.KB();
        }

        private void CreateTitleContainer()
        {
            FDF.AB(
                _successfulDialogObject,
                _modeFactory.NB,
                UG.CB(new UG(426f, 58f)),
                _miliciaMaterial,
                2,
                TextAnchor.MiddleCenter,
                null,
                11f,
                null,
                1f,
                null,
                null,
                default(CCText.BoundingMode),
                "Title");
        }

        private void CreateParticleEffect()
        {
            _particleEffect = new BWB(
                _gameModeID,
                _successfulDialogObject,
                UG.CB(new UG(110f, 196f)),
                EI.CB(new EI(210f, 240f)),
                null,
                _modeFactory.LB,
                _serviceLocator ?? BNC.GB
            );
        }

        private void CreateContent(string text)
        {
            FDF.OB(
                _successfulDialogObject,
                text,
                UG.CB(new UG(424f, 166f)),
                XQ.AO.FB(30),
                2,
                TextAnchor.MiddleCenter,
                null,
                11f,
                null,
                1f,
                null,
                null,
                default(CCText.BoundingMode),
                "Body");
        }

        private void CreateContinueButton()
        {
            FDF.HB(
                _successfulDialogObject,
                _ttModeDTO.BB.LB,
                CloseSuccessfulDialog,
                UG.CB(new UG(430f, 284f)),
                2f,
                null,
                "ContinueButton");
        }

        private void CreateAwayFactoryName()
        {
            _awayFactoryNameObject =
                new TM(XQ.BP.AB, NNE.DB.FB.RB, null)
                    .RB();

            FDF.JB(
                _successfulDialogObject,
                _awayFactoryNameObject.VB,
                UG.CB(new UG(-50f, -20f)),
                null,
                new Vector3(0f, 0f, 355f),
                2f,
                "Title",
                default(YM));
        }

        /// <summary>
        /// Returns the light material when JK.CB accepts the name, or when the name measured with
        /// the light material fits the limit; only a name that measures wider than the limit gets
        /// the rainbow material.
        /// </summary>
        private XD GetTitleMaterial(string material)
        {
            if (JK.CB(material))
            {
                return _mutantschMaterialLight;
            }

            var maximumWidth = VG.BB(360f);
            var titleWidth = _mutantschMaterialLight.WB(material);

            // The limit passes through VG.BB twice, once when maximumWidth is computed and again
            // here, like the nested VG.BB calls used for the panel sizes.
            if (titleWidth <= (float)VG.BB(maximumWidth))
            {
                return _mutantschMaterialLight;
            }

            return _mutantschMaterialRainbow;
        }

        /// <summary>
        /// Bound to the continue button; it neither hides nor disposes the dialog, so teardown is
        /// left to the close actions or a later SB or TB call.
        /// </summary>
        private void CloseSuccessfulDialog()
        {
            BD.YC.HB();

            _onCloseButtonCallback();
        }
    }
}
