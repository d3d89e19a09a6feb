/*
 * Sets a skin texture on a model's skin material, takes a texture from a JQD built with the
 * settings, and gives that texture to the material behind an LL graphic. LSF does the work and MSF
 * holds two presets of position, rotation, size and KJ. A caller passes a skin id to ACB, which
 * runs these steps in order and then makes the graphic. MSF's IB goes to both the JQD and the LL
 * graphic, so the two are given the same size.
 */
using UnityEngine;
using JetBrains.Annotations;
using Lanrimex.Unity.Core.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LSF : AI
    {
        private readonly HM _shadowMaterial;

        [NotNull]
        private readonly OD _model;

        [NotNull]
        private readonly HM _graphicMaterial;

        [NotNull]
        private readonly HM _baseMaterial;

        [NotNull]
        private readonly MSF _settings;

        [NotNull]
        private readonly HM _skinMaterial;

        private LL _graphic;

        /// <summary>
        /// Calls the base first, then AB on the model and on each of the four materials this class
        /// holds.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            _model.AB();
            _shadowMaterial.AB();
            _graphicMaterial.AB();
            _baseMaterial.AB();
            _skinMaterial.AB();
        }

        private void ApplyMaterials()
        {
            _model.DB(_baseMaterial, "base/baseBack");
            _model.DB(_baseMaterial, "base/baseFront");
            _model.DB(_shadowMaterial, "base/shadowBase");
            _model.DB(_shadowMaterial, "base/shadowUpright");
            _model.DB(_shadowMaterial, "labelLogo");
            _model.DB(_skinMaterial, "skin");
        }

        private void CreateGraphic()
        {
            // ACB can run many times, and this check on _graphic decides whether a new LL is built
            // or the existing one is kept.
            if (QD.UR(_graphic, null))
            {
                return;
            }

            _graphic = LL.XR(
                _graphicMaterial.OB,
                _settings.IB,
                null,
                "BatSkinHolderGraphic",
                new IG(0f, 0f),
                null,
                null,
                false,
                3f,
                this
            );
        }

        private void ApplySkin(int skinId)
        {
            var texture = LQ.KQ.WO.CB(skinId);

            _skinMaterial.SB(texture);
        }

        private void RenderGraphic()
        {
            // The JQD lives only inside the using block, and the texture from GB is wrapped in a
            // new DN before the block ends.
            using (var renderer = new JQD(_settings.IB, _settings.JB, 10, 1, 3, 35, "RenderCamera"))
            {
                var texture = renderer.GB();

                _graphicMaterial.SB(new DN(texture, true));
            }
        }

        /// <summary>
        /// ApplySkin runs before RenderGraphic, so the skin material already has its new texture
        /// when the JQD is built.
        /// </summary>
        public void ACB(int i)
        {
            ApplySkin(i);
            RenderGraphic();

            CreateGraphic();
        }
    }

    public sealed class MSF
    {
        public Vector3 GB { get; private set; }

        public Quaternion HB { get; private set; }

        public MK IB { get; private set; }

        public KJ JB { get; private set; }

        public static MSF EB(KJ i = null)
        {
            var settings = new MSF();

            settings.GB = new Vector3(0.509f, -0.431f, 1.714f);
            settings.HB = new Vector3(0.245f, 325.514f, 358.238f).KB();

            settings.IB = UH.CB(new UH(215f, 265f));
            // A null argument falls back to OL.CB here and to OL.DB in FB, so callers pass a KJ
            // only to override the preset.
            settings.JB = i ?? OL.CB;

            return settings;
        }

        public static MSF FB(KJ i = null)
        {
            var settings = new MSF();

            settings.GB = new Vector3(0.309f, -0.431f, 1.535f);
            settings.HB = new Vector3(0.245f, 30.176f, 358.238f).KB();

            settings.IB = UH.CB(new UH(247f, 305f));
            settings.JB = i ?? OL.DB;

            return settings;
        }
    }
}
