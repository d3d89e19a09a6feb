/*
 * Shows a bat skin on its stand as a flat overlay graphic. The constructor builds the 3D stand,
 * gives its named parts their materials and moves every transform onto the view model's layer.
 * After that, each UpdateBat call sets the chosen skin texture, renders that layer to a snapshot
 * and shows the snapshot through a graphic that is created only once. The four materials are
 * retained on creation and released in Dispose.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Assets.Models;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.UI.Widget.BatSkinHolder {
    public class BatSkin : OverlayGroup {
        readonly IMaterialis alphaMaterial;
        readonly IInstance geometry;
        readonly IMaterialis graphicMaterial;
        readonly IMaterialis holderMaterial;
        readonly BatSkinHolderVM vm;
        readonly IMaterialis skinMaterial;
        Graphic graphic;

        public BatSkin(
            BatSkinHolderVM vm,
            string name = "BatSkinHolder",
            Point? position = null,
            IInstance parent = null,
            float zOrder = 0f)
            : base(name, vm.Size, position, parent, zOrder: zOrder) {
            this.vm = vm;
            geometry = BatSkinStand.Instantiate(vm.Position, vm.Rotation,
                name: "BatSkinHolder");

            var tex = AssetRepo.Instance.Textures.BatSkinStand;
            // Both stand materials use the stand texture: the alpha material goes on the shadows
            // and the logo, and the opaque one on the base.
            alphaMaterial = new Materialis(
                Shaders.AlphaSelfIllumForRenderTexture,
                tex).Retain();
            holderMaterial = new Materialis(Shaders.SelfIllum, tex).Retain();
            // These two materials start with no texture: SelectSkin and TakeSnapshot supply one on
            // each UpdateBat.
            graphicMaterial = new Materialis(Shaders.AlphaSelfIllum).Retain();
            skinMaterial = new Materialis(Shaders.SelfIllum).Retain();
            // After the materials are assigned, every transform under the stand, including
            // inactive ones, is put on vm.UnityLayer so that the snapshot camera for that layer
            // can see the whole stand.
            AssignMaterials();
            ((IHaveGameObject) geometry)
                .GameObject.GetComponentsInChildren<Transform>(true)
                .ForEach(t => { t.gameObject.layer = (int) vm.UnityLayer; });
        }

        public override void Dispose() {
            base.Dispose();
            geometry.DisposeIfNotNull();
            alphaMaterial.ReleaseIfNotNull();
            graphicMaterial.ReleaseIfNotNull();
            holderMaterial.ReleaseIfNotNull();
            skinMaterial.ReleaseIfNotNull();
        }

        void AssignMaterials() {
            geometry.AddMaterial(holderMaterial, "base/baseBack");
            geometry.AddMaterial(holderMaterial, "base/baseFront");
            geometry.AddMaterial(alphaMaterial, "base/shadowBase");
            geometry.AddMaterial(alphaMaterial, "base/shadowUpright");
            geometry.AddMaterial(alphaMaterial, "labelLogo");
            geometry.AddMaterial(skinMaterial, "skin");
        }

        void CreateGraphicIfDoesNotExist() {
            // The graphic is built on the first UpdateBat only. Later calls keep it, and only its
            // material's texture changes.
            if (graphic != null) {
                return;
            }

            graphic = Graphic.Create(graphicMaterial.Material, vm.Size,
                name: "BatSkinHolderGraphic",
                position: new Point(0, 0),
                zOrder: 3,
                parent: this);
        }

        void SelectSkin(int skinId) {
            var tex = Textures.Bats.Skins(skinId);
            skinMaterial.SetMainTexture(tex);
        }

        void TakeSnapshot() {
            // The using block disposes the camera once the snapshot is taken. The snapshot is then
            // wrapped in a new Texturino for the graphic material.
            using (var rc = new PerspectiveSnapshotRenderCamera(
                vm.Size, vm.UnityLayer)) {
                var s = rc.TakeSnapshot();
                graphicMaterial.SetMainTexture(new Texturino(s));
            }
        }

        /// <summary>
        /// Order matters here. The skin is set before the snapshot so that the picture shows the
        /// new skin, and the graphic is created last so it first appears with a texture already on
        /// its material.
        /// </summary>
        public void UpdateBat(int skinId) {
            SelectSkin(skinId);
            TakeSnapshot();
            CreateGraphicIfDoesNotExist();
        }
    }
}
