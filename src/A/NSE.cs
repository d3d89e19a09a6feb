/*
 * Owns one sliding dialogue and one fade, and turns each kind of message into a content object
 * built from the BZE texts, some with a caller string filled into the body. Every show goes
 * through Show, which swaps the content in. OnContentSet then runs only if the dialogue was
 * hidden, so the first show makes a new fade and slides the panel in, while a show over a visible
 * dialogue just replaces its content. DB slides the dialogue out, runs the caller's action and
 * then BD.YC.IB.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using Lanrimex.Core.Extensions;

namespace A
{
    public sealed class NSE : IDisposable
    {
        private readonly BZE _texts;
        private JSE _dialogue;
        private EMD.DMD _fade;

        public NSE(BZE a)
        {
            _texts = a;
            // The dialogue is made here so that every show method has a panel to swap content
            // into.
            CreateDialogue();
        }

        public void DB(Action a = null)
        {
            // The caller's action runs before BD.YC.IB, and only after the hide tween completes.
            _dialogue.RQ(() =>
            {
                a.InvokeIfNotNull();
                BD.YC.IB();
            });
            ES.MB.FD().WB(0);
            _fade.CB(0f, 0.4f);
        }

        public void EB()
        {
            UEF dialogue = new UEF(_texts.DB.LB, _texts.CB.LB);
            Show(dialogue);
            ES.MB.GD().WB(0);
        }

        public void Dispose()
        {
            _dialogue.DisposeIfNotNull();
            _fade.DisposeIfNotNull();
        }

        public void FB(Action a)
        {
            ESE dialogue = new ESE(_texts.OB.LB, _texts.NB.LB, a);
            Show(dialogue);
            ES.MB.GD().WB(0);
        }

        public void GB(string a, Action b)
        {
            ESE dialogue = new ESE(_texts.AC.LB.Fill(a), _texts.ZB.LB, b);
            Show(dialogue);
            ES.MB.GD().WB(0);
        }

        public void HB(Action a)
        {
            BDF dialogue = new BDF(_texts.SB.LB, _texts.RB.LB, a, 13f);
            Show(dialogue);
            ES.MB.GD().WB(0);
        }

        public void IB(string a, Action b, Action c)
        {
            DSE dialogue = new DSE(_texts.VB.LB, _texts.TB.LB.Fill(a), _texts.UB.LB, b, 15.9f, null, true, AOD.BB, c);
            Show(dialogue);
            ES.MB.GD().WB(0);
        }

        public void JB(string a, Action b)
        {
            BDF dialogue = new BDF(_texts.XB.LB, _texts.WB.LB.Fill(a), b, 15.9f, null, false, AOD.BB);
            Show(dialogue);
            ES.MB.GD().WB(0);
        }

        public void KB(string a, Action b, Action c)
        {
            MFF dialogue = new MFF(_texts.BB.LB, _texts.AB.LB.Fill(a), b, c);
            Show(dialogue);
            ES.MB.DD().WB(0);
        }

        public void LB(string a, Action b)
        {
            ESE dialogue = new ESE(_texts.KC.LB, _texts.JC.LB.Fill(a), b, 14f);
            Show(dialogue);
            ES.MB.GD().WB(0);
        }

        /// <summary>
        /// MB and NB show exactly the same content as LB.
        /// </summary>
        public void MB(string a, Action b)
        {
            LB(a, b);
        }

        public void NB(string a, Action b)
        {
            LB(a, b);
        }

        public void OB(string a, Action b)
        {
            UEF dialogue = new UEF(_texts.CC.LB, _texts.BC.LB.Fill(a),
                a_: () => CloseAndRecreate(b));
            Show(dialogue);
            ES.MB.GD().WB(0);
        }

        private void CloseAndRecreate(Action onDone)
        {
            DB(() =>
            {
                CreateDialogue();
                onDone();
            });
        }

        private void CreateDialogue()
        {
            // Each new dialogue starts with an ADF placeholder, which the first Show disposes and
            // replaces.
            _dialogue = JSE.LR(16, 10, new ADF(), null, null, null, 15, "Dialogue");
        }

        private void Show(CSE content)
        {
            _dialogue.LV(content, OnContentSet);
        }

        /// <summary>
        /// A fresh fade is made on every show, and the earlier one is disposed first.
        /// </summary>
        private void OnContentSet()
        {
            VIF.AB(_fade);
            _fade = EMD.BB(0, 0.4f, 0.9f, 14f);
            _dialogue.UZ();
        }
    }
}
