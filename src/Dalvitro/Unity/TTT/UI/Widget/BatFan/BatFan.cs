/*
 * Shows a fan of bat skins as a flat UI image. Each skin model from BatFanVM is placed on the
 * BatSelector layer. A perspective camera on that layer renders into a texture, and a
 * self-illuminated material shows that texture on a 250x265 Graphic child. The constructor
 * captures one frame of the models in their stacked start pose. AnimateIn restarts filming, tweens
 * the models out to their fan poses, then stops the camera and disposes the models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widget.BatFan {
    public class BatFan : OverlayGroup {
        readonly IList<Pair> batList;
        readonly PerspectiveFilmingRenderCamera filmingCamera;
        readonly Graphic graphic;
        readonly IMaterialis material;
        readonly BatFanVM vm;

        public BatFan(
            BatFanVM vm,
            string name = "BatFan",
            Size? size = null,
            Point? position = null,
            IInstance parent = null,
            Layer layer = null,
            float zOrder = 0f)
            : base(name, size, position, parent, layer, zOrder) {
            // vm must be assigned before CreateBatModels runs, because that method reads vm.Bats
            // and vm.BatId.
            this.vm = vm;

            batList = CreateBatModels(name);
            filmingCamera = new PerspectiveFilmingRenderCamera(new SSize(250, 265),
                depth: 10, nearClipPlane: 1f, farClipPlane: 5, fieldOfView: 30,
                layer: Layers.BatSelector);
            // Retain here is paired with the ReleaseIfNotNull call in Dispose.
            material = new Materialis(Shaders.AlphaSelfIllum,
                new Texturino(filmingCamera.Output)).Retain();
            graphic = CreateGraphic();

            // Renders the models before any animation, while they are still stacked at the centre.
            filmingCamera.CaptureStillFrame();
        }

        public void AnimateIn(Action oc = null, float delay = 0f) {
            filmingCamera.Start();

            // Waits delay seconds, then runs the tweens; UpdateModelsIn signals when they finish.
            // Filming then stops and oc is invoked, and oc may be null.
            Chains.Start
                .Wait(delay)
                .Then(UpdateModelsIn)
                .Then(() => {
                    StopFilming();
                    oc.InvokeIfNotNull();
                })
                .Run();
        }

        public override void Dispose() {
            base.Dispose();
            material.ReleaseIfNotNull();
            filmingCamera.DisposeIfNotNull();
            graphic.DisposeIfNotNull();
            batList.ForEach(pair => pair.Bat.DisposeIfNotNull());
        }

        Pair CreateBatModel(string name, BatFanVM.Bat batVm) {
            // Every model starts at x=0, y=0 with z taken from the view model's ZOrder, so all of
            // them begin stacked in the middle. For example, Bats[0] starts at (0, 0, 3.8), and
            // UpdateModelsIn later moves it to x=-0.452, y=-0.082 with a z-rotation of 36.2.
            var bat = new Bat(vm.BatId, batVm.SkinId, new Vector3(0, 0,
                batVm.ZOrder), name: name + " Skin " + batVm.SkinId,
                layer: Layers.BatSelector);
            return new Pair(batVm, bat);
        }

        IList<Pair> CreateBatModels(string name) => vm.Bats
            .Select(m => CreateBatModel(name, m))
            .ToList();

        Graphic CreateGraphic() {
            var g = Graphic.Create(material.Material, new SSize(250, 265),
                name: "BatSkinHolderGraphic",
                position: new Point(0, 0),
                zOrder: 5,
                parent: this);
            return g;
        }

        void StopFilming() {
            filmingCamera.Stop();
            batList.ForEach(pair => pair.Bat.DisposeIfNotNull());
        }

        void UpdateModelsIn(Action oc) {
            foreach (var pair in batList) {
                pair.Bat.RotateTo(null, iTween.EaseType.easeOutQuad, time: 0.3f,
                    z: pair.Model.Rotation.z);
                pair.Bat.MoveTo(null, iTween.EaseType.easeOutQuad, time: 0.3f,
                    x: pair.Model.Position.x, y: pair.Model.Position.y);
            }

            // 0.31 s is just past the 0.3 s tweens, so the models have settled before the chain
            // continues.
            Chains.Wait.For(0.31f).Then(oc);
        }

        class Pair {
            public Pair(BatFanVM.Bat model, IInstance bat) {
                Model = model;
                Bat = bat;
            }

            public IInstance Bat { get; private set; }
            public BatFanVM.Bat Model { get; private set; }
        }
    }
}
