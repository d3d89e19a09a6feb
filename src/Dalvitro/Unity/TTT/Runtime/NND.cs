/*
 * Keeps one screen manager and the shared modal background behind its screens. IB must be called
 * before JB, which throws otherwise, and calling IB again releases the previous instance first. HB
 * shows a screen over the background, creating the background when needed. FB fades the background
 * out, and once the fade finishes, OnModalBackgroundHidden clears both the background and the
 * current screen so the next HB starts fresh.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using Dalvitro.Unity.Runtime.Class;
    using Dalvitro.Unity.TTT.DTO;
    using Lanrimex.Unity.Core.Runtime;

    public sealed class NND : MND
    {
        static NND instance;
        YL modalBackground;
        IMD currentScreen;

        NND() { }

        public static void IB()
        {
            if(instance != null) { instance.Release(); }
            instance = new NND();
        }

        public static MND JB
        {
            get
            {
                if (instance == null) { throw new InvalidOperationException("You need to initialise the ScreenManager."); }
                return instance;
            }
        }

        public void EB(IMD screen) { screen.QQ(); }

        public void FB(IMD screen)
        {
            ZJ.EB(this.modalBackground, 0f, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, this.OnModalBackgroundHidden);
            screen.SQ();
            screen.RQ();
        }

        public void GB()
        {
            if (SD.IR(this.modalBackground, null)) { return; }
            this.modalBackground = this.CreateModalBackground();
            ZJ.EB(this.modalBackground, 0.8f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
        }

        public void HB(IMD screen, float delay = 0.1f)
        {
            if (SD.HR(this.modalBackground, null))
            {
                this.modalBackground = this.CreateModalBackground();
                ZJ.EB(this.modalBackground, 0.8f, delay, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
            }
            else
            {
                ZJ.XB(this.modalBackground, true);
                ZJ.EB(this.modalBackground, 0.8f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
            }
            if (this.currentScreen != null)
            {
                // When the previous screen's UQ is WMD.CB, DB or EB, the new screen's delay grows
                // by 0.5, so the default 0.1 becomes 0.6. A newly created background still uses
                // the unadjusted delay, because its fade was started above.
                if (this.currentScreen.UQ == WMD.CB || this.currentScreen.UQ == WMD.DB || this.currentScreen.UQ == WMD.EB) { delay += 0.5f; }
            }
            this.currentScreen = screen;
            screen.TQ(delay);
        }

        YL CreateModalBackground()
        {
            // Every call makes a new Material. OnModalBackgroundHidden later hands that material
            // to GD.BB through the background's renderer before UJ.AB is applied to the
            // background.
            Material material = new Material(XQ.BP.BB);
            material.mainTexture = XQ.WQ.SB;
            string name = "_ScreenManagerModalBackground";
            QG? position = QG.LB(Vector3.zero);
            float depth = 15f;
            YK size = new YK(WNF.OB, WNF.NB);
            YM mode = YM.FC;
            YL background = YL.LR(material, size, BM.FB, name, position, new QG(1f, 1f), new YK(1f, 1f), false, depth, null, 0f, mode, 1f);
            JI.JB(background, () => { });
            return background;
        }

        void Release()
        {
            // Called from IB on the old instance before that instance is replaced.
            UJ.AB(this.modalBackground);
            UJ.AB(this.currentScreen);
        }
        void OnModalBackgroundHidden()
        {
            GD.BB(this.modalBackground.LL.renderer.material);
            UJ.AB(this.modalBackground);
            this.modalBackground = null;
            this.currentScreen = null;
        }
    }
}
