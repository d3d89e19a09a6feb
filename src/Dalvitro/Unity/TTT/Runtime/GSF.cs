/*
 * Builds one skin model for each slot of a JSF, draws them through a shared renderer texture onto
 * a single LL graphic, moves them into their slot places and then releases them. The constructor
 * builds the HOB skins on layer WTC.GB and an IQD renderer on the same layer. It then builds a
 * material over the renderer's IB texture and an LL graphic over that material, and finally calls
 * the renderer's JB. VQ calls KB on the renderer and then runs Animate. After Animate, it runs
 * Cleanup before invoking the caller's action. Dispose and Cleanup both call AB on every skin
 * view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;
using Lanrimex.Unity.Core;
using Lanrimex.Unity.Core.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GSF : AI
    {
        private readonly IList<SkinView> _skins;

        private readonly IQD _renderer;

        [NotNull]
        private readonly LL _graphic;

        [NotNull]
        private readonly HM _material;

        [NotNull]
        private readonly JSF _fan;

        public GSF(JSF i, string n = "BatFan", MK? o = null, IG? p = null, OD q = null, KJ r = null, float s = 0f)
            : base(n, o, p, q, r, s)
        {
            // _fan must be assigned before CreateSkins runs, because CreateSkin reads its slots
            // and its DB.
            _fan = i;
            _skins = CreateSkins(n);

            var size = UH.CB(new UH(250f, 265f));
            var layer = WTC.GB;
            _renderer = new IQD(size, 10, 1, 5, 30, layer);

            // The material wraps the renderer's IB, and CreateGraphic reads _material.OB, so the
            // renderer, material and graphic must be built in this order.
            _material = new IM(LQ.LO.AB, new DN(_renderer.IB, true), null).LB();

            _graphic = CreateGraphic();

            _renderer.JB();
        }

        public void VQ(Action i = null, float n = 0f)
        {
            _renderer.KB();

            // Cleanup and the caller's action are chained after Animate, and n goes to KC.CB at
            // the head of the chain.
            KC
                .CB(n)
                .GB(Animate)
                .GB(
                    () =>
                        {
                            Cleanup();
                            ZF.BB(i);
                        })
                .FB();
        }

        public override void Dispose()
        {
            base.Dispose();

            _material.AB();
            _renderer.AB();
            _graphic.AB();

            _skins.AB(DisposeSkin);
        }

        private SkinView CreateSkin([NotNull] string name, JSF.HSF slot)
        {
            HOB skin;

            // For the name "BatFan" and slot id 12, the object is named "BatFan Skin 12".
            var skinName = name + " Skin " + slot.GB;

            var skinId = slot.GB;
            var skinSet = _fan.DB;
            var id = skinId;
            KJ layer = WTC.GB;

            // Each skin starts at the slot's depth on z only. Its x, y and z rotation come from
            // the slot later, in Animate.
            skin = new HOB(
                skinSet,
                id,
                new Vector3(0f, 0f, slot.HB),
                skinName,
                null,
                layer);

            return new SkinView(slot, skin);
        }

        [NotNull]
        private IList<SkinView> CreateSkins([NotNull] string name)
        {
            return _fan.EB.Select(slot => CreateSkin(name, slot)).ToList();
        }

        private LL CreateGraphic()
        {
            const string name = "BatSkinHolderGraphic";

            var material = _material.OB;
            var size = UH.CB(new UH(250f, 265f));
            KJ layer = null;
            var parent = this;
            IG? pivot = new IG(0f, 0f);
            IG? offset = null;
            MK? maxSize = null;
            const bool flag = false;
            const float depth = 5f;

            return LL.XR(material, size, layer, name, pivot, offset, maxSize, flag, depth, parent);
        }

        private void Cleanup()
        {
            _renderer.LB();
            _skins.AB(ReleaseSkin);
        }

        private void Animate([NotNull] System.Action onComplete)
        {
            foreach (var skin in _skins)
            {
                // Both tweens last 0.3 and use easeOutQuad. SB gets the slot's z rotation, and JB
                // gets its x and y position.
                skin.View.SB(null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none,
                    0.3f, null, null, null,
                    skin.Slot.FB.z,
                    null);
                skin.View.JB(null, iTween.EaseType.easeOutQuad, null, null, null,
                    0.3f, skin.Slot.EB.x, skin.Slot.EB.y, null,
                    null, iTween.LoopType.none, null, null);
            }

            // The 0.31 given to BJ is just past the tweens' 0.3 length.
            BJ
                .AB(0.31f)
                .BB(onComplete);
        }

        private static void DisposeSkin(SkinView skin)
        {
            skin.View.AB();
        }

        private static void ReleaseSkin(SkinView skin)
        {
            skin.View.AB();
        }

        #region Nested

        private sealed class SkinView
        {
            private OD _view;
            private JSF.HSF _slot;

            public SkinView([NotNull] JSF.HSF slot, [NotNull] OD view)
            {
                Slot = slot;
                View = view;
            }

            [NotNull]
            public OD View
            {
                get { return _view; }
                private set { _view = value; }
            }

            [NotNull]
            public JSF.HSF Slot
            {
                get { return _slot; }
                private set { _slot = value; }
            }
        }

        #endregion
    }
}
