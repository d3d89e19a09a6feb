/*
 * Draws one selectable circle: a container AI holding a sticker LL and an outline LL from the
 * given atlas, with a sticker click that reports an OSF through the selected callback. GB holds a
 * ushort id, taken first from the skin's get_IB and updated by both KB overloads. KB(OSF) swaps in
 * a new skin, sets the outline via NJ.VB to 1 and rebinds the click to OnClicked. KB(ushort) sets
 * the outline image to MUE.BB and the sticker via NJ.VB to 0. IB starts an HAC on the sticker,
 * which Dispose passes to IJ.AB.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PFF : IDisposable
    {
        private readonly Action<OSF> onSelected;
        private readonly LL sticker;
        private readonly LL outline;
        private OSF skin;
        private HAC pulse;
        private ushort id;
        
        public PFF(OD parent, HM atlas, OSF skinInfo, MG position, Action<OSF> selected)
        {
            skin = skinInfo;
            onSelected = selected;
            var container = new AI("GameCircle" + skinInfo.get_IB(), null, MG.CB(position), parent, null, 5f);
            sticker = LL.XR(atlas.OB, skinInfo.get_HB(), null, "Sticker", MG.CB(new MG(4f, 4f)), null, 1f, container,
                skinInfo.get_FB(), MM.Default, 1f);
            outline = LL.XR(atlas.OB, skinInfo.PB(), null, "Outline", null, null, 2f, container, 1f, MM.Default, 1f);
            // This lambda captures the constructor's skinInfo. Until KB(OSF) binds OnClicked,
            // which reads the current skin field, a click reports that original skin even after JB
            // or another change.
            ZH.JB(sticker, () => selected(skinInfo));
            GB = skinInfo.get_IB();
        }

        public ushort GB
        {
            get => id;
            set => id = value;
        }
        
        public void Dispose()
        {
            IJ.AB(pulse);
        }

        public void HB()
        {
            ZH.SB(sticker);
            NJ.VB(sticker, 0f, false);
            NJ.VB(outline, 0f, false);
        }

        public void IB()
        {
            pulse = new HAC(sticker, 1, 0.35f, 1f, 0.6f, 1f);
            OJ.AB(pulse.KB());
        }

        public void JB()
        {
            sticker.HS = skin.get_HB();
            NJ.VB(sticker, skin.get_FB(), false);
            
            outline.HS = skin.PB();
            TR.MB.MD().WB(0f);
        }

        public void KB(OSF newSkin)
        {
            GB = newSkin.get_IB();
            skin = newSkin;
            sticker.HS = skin.get_HB();
            NJ.VB(sticker, skin.get_FB(), false);
            outline.HS = skin.PB();
            NJ.VB(outline, 1f, false);
            
            ZH.JB(sticker, OnClicked);
        }

        public void KB(ushort newId)
        {
            GB = newId;
            outline.HS = MUE.BB;
            NJ.VB(sticker, 0f, false);
            NJ.VB(outline, 1f, false);
        }
        private void OnClicked()
        {
            onSelected(skin);
        }
    }
}
