/*
 * Connects a YSE view to a ZSE client. The public methods forward requests to the client's QB, and
 * the client reports back through the three private handlers. Received entries refresh the view's
 * list. Created or joined games update the view and are then handed to the caller's action through
 * YC.XJ.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
    public sealed class QSE : ZYB<RSE>
    {
        private readonly ZSE _client;
        private readonly Action<BAB> _onJoined;
        private readonly Action<CAB> _onCreated;
        private readonly YSE _view;

        public QSE(YSE a, UW b, Action c, Action<CAB> d, Action<BAB> e,  EV f) : base(false)
        {
            _view = a;
            _onCreated = d;
            _onJoined = e;
            _client = new ZSE(this, b, OnEntriesReceived, OnCreated, OnJoined, c, f);
        }

        public void EE()
        {
            _client.QB.JB();
        }

        public void FE(string a)
        {
            _client.QB.LB(a);
        }

        public void ZC()
        {
            _client.QB.SB();
        }

        private void OnEntriesReceived(JHE[] entries)
        {
            _view.DB.OB(entries);
            YC.PK();
        }

        private void OnJoined(BAB game)
        {
            _view.GB(game.RB);
            YC.XJ(() => _onJoined(game));
        }

        private void OnCreated(CAB game)
        {
            // A created game has its QB.VB set to 1 before the view or the caller sees it.
            game.QB.VB = 1;
            _view.GB(game.RB);
            YC.XJ(() => _onCreated(game));
        }

        protected override void XC()
        {
            _client.Dispose();
        }
    }
}
