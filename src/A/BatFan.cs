/*
 * Fans a set of bat skins out for display. One graphic is made for each slot of a
 * BatSkinSelection, placed at that slot's depth. A YL is built from a layer wrapping _renderer's
 * IB texture. Play calls _renderer.KB, waits the given delay, and tweens every holder graphic to
 * its slot's z rotation and x/y position. It then calls _renderer.LB, releases the holder graphics
 * and invokes onComplete. Dispose releases the layer, _renderer, the YL and the holders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.Runtime;

using UnityEngine;

namespace A
{
    public sealed class BatFan : KI
    {
        #region Class

        /// <summary>
        /// Pairs a slot's target layout with the graphic created for it, so FanOut can move each
        /// graphic to its own slot.
        /// </summary>
        private sealed class SkinHolder
        {
            public SkinHolder(BatSkinSelection.SkinSlot slot, QD graphic)
            {
                Slot = slot;
                Graphic = graphic;
            }

            public QD Graphic { get; private set; }

            public BatSkinSelection.SkinSlot Slot { get; private set; }
        }

        #endregion

        #region Fields

        private readonly IList<SkinHolder> _holders;
        private readonly JND _renderer;
        private readonly YL _holderGraphic;
        private readonly SM _renderTextureLayer;
        private readonly BatSkinSelection _selection;

        #endregion

        #region Ctor and Dispose

        /// <summary>
        /// Assignment order matters: CreateHolder reads _selection, _renderTextureLayer wraps
        /// _renderer.IB, and CreateHolderGraphic reads _renderTextureLayer.VB, so each must be set
        /// before the step that uses it.
        /// </summary>
        public BatFan(BatSkinSelection selection, String name = "BatFan", YK? size = null, QG? pivot = null, QD parent = null, WJ layer = null, Single rotation = 0f)
            : base(name, size, pivot, parent, layer, rotation)
        {
            _selection = selection;
            _holders = CreateHolders(name);
            // The same EI.CB(new EI(250f, 265f)) size is passed in CreateHolderGraphic, so the two
            // should be changed together.
            _renderer = new JND(EI.CB(new EI(250f, 265f)), 10, 1f, 5, 30, BNC.GB, null, null, null, "RenderCamera");
            _renderTextureLayer = new TM(XQ.BP.AB, new ON((UnityEngine.Texture) _renderer.IB, true, null), null).RB();
            _holderGraphic = CreateHolderGraphic();
            _renderer.JB();
        }

        public void Play(Action onComplete = null, Single delay = 0f)
        {
            _renderer.KB();
            MC.CB(delay).GB(FanOut).GB(() =>
            {
                FinishAnimation();
                HG.BB(onComplete);
            }).FB(null);
        }

        public override void Dispose()
        {
            base.Dispose();
            PM.AB(_renderTextureLayer);
            UJ.AB(_renderer);
            UJ.AB(_holderGraphic);
            BK.AB(_holders, DisposeHolder);
        }

        #endregion

        #region Methods

        private SkinHolder CreateHolder(String name, BatSkinSelection.SkinSlot slot)
        {
            // The slot's z becomes the graphic's z, so the centre slot (3.6) and the outer slots
            // (3.8) sit at different depths; the name reads like "BatFan Skin 12".
            return new SkinHolder(slot, new MFB(_selection.BatId, slot.SkinId, new Vector3(0f, 0f, slot.Depth), name + " Skin " + slot.SkinId, null, BNC.GB));
        }

        private IList<SkinHolder> CreateHolders(String name)
        {
            return _selection.Slots.Select(slot => CreateHolder(name, slot)).ToList();
        }

        private YL CreateHolderGraphic()
        {
            return YL.LR(_renderTextureLayer.VB, EI.CB(new EI(250f, 265f)), null, "BatSkinHolderGraphic", new QG(0f, 0f), null, null, false, 5f, this, 1f, YM.AB, 1f);
        }

        private void FinishAnimation()
        {
            _renderer.LB();
            BK.AB(_holders, ReleaseHolder);
        }

        #endregion

        private void FanOut(Action onComplete)
        {
            foreach (var holder in _holders)
            {
                // Rotation and move share the 0.3 s duration and ease, so each graphic reaches its
                // slot's angle and x/y together; z is not tweened and keeps the depth set at
                // creation.
                ZJ.SB(holder.Graphic, null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, 0.3f, null, null, null, holder.Slot.Rotation.z, null);
                ZJ.JB(holder.Graphic, null, iTween.EaseType.easeOutQuad, null, null, null, 0.3f, holder.Slot.Position.x, holder.Slot.Position.y, null, null, iTween.LoopType.none, null, null);
            }
            // Waits 0.31 s, 0.01 s longer than the tweens, before the chain continues to cleanup.
            NJ.AB(0.31f).BB(onComplete);
        }

        private static void DisposeHolder(SkinHolder holder)
        {
            UJ.AB(holder.Graphic);
        }

        private static void ReleaseHolder(SkinHolder holder)
        {
            UJ.AB(holder.Graphic);
        }
    }
}
