/*
 * Builds a league view with three tables (Me, Friends, Global) and three tabs, all driven by one
 * model. The constructor builds each table from its own model data, reusing shared highlighter and
 * row templates. It makes the Me table current and calls EB on the other two. The nested
 * LeagueTabs reports each tab press to the model and refreshes all tab states. It switches tables
 * only when the model's ZB is true.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LeagueTableView : EN
    {
        private readonly YYE _friendsTable;
        private readonly YYE _globalTable;
        private readonly HM  _atlas;
        private readonly OD  _parent;
        private readonly YYE _myTable;
        private readonly XCF _model;

        /// <summary>
        /// Always one of the three tables. Each Show method calls EB on it, then FB on the target,
        /// then stores the target, so this field records the table last given FB.
        /// </summary>
        private YYE _currentTable;

        public LeagueTableView(XCF model, OD parent, HM atlas)
        {
            _model  = model;
            _parent = parent;
            _atlas  = atlas;

            SD table = SD.XR("LeagueTable", LQ.CO.DB, atlas, parent, MG.CB(new MG(310f, 120f)), null, 2f);
            YJ.KB((OD)table, 0f);

            OD highlighter = FK.HB((OD)table, "Highlighter");
            // LeagueTabs reads _parent and _model from its owner in its constructor, so this call
            // must stay after those fields are assigned above.
            IJ.BB(new LeagueTabs(this), (EN)this);
            OD row = FK.HB((OD)table, "Row");

            YCF myEntries = model.XB;
            string myName = model.PB;
            // The personal table is built through BZE.GB and also receives the player's name; the
            // friends and global tables go through BZE.HB without it.
            _myTable      = BZE.GB(myEntries, parent, highlighter, row, model.YB, myName);
            _friendsTable = BZE.HB(model.RB, parent, highlighter, row, model.QB);
            _globalTable  = BZE.HB(model.TB, parent, highlighter, row, model.UB);

            row.RM(0f);

            // Seeding _currentTable before ShowMine keeps the first EB call inside ShowMine from
            // running on a null field.
            _currentTable = _myTable;
            ShowMine();
            HideFriends();
            HideGlobal();
        }

        protected override void ZJ()
        {
            base.ZJ();
            EM.AB<HM>((DM<HM>)_atlas);
        }

        private void HideFriends()
        {
            _friendsTable.EB();
        }

        private void HideGlobal()
        {
            _globalTable.EB();
        }

        private void ShowFriends()
        {
            _currentTable.EB();
            _friendsTable.FB();
            _currentTable = _friendsTable;
        }

        private void ShowGlobal()
        {
            _currentTable.EB();
            _globalTable.FB();
            _currentTable = _globalTable;
        }

        private void ShowMine()
        {
            _currentTable.EB();
            _myTable.FB();
            _currentTable = _myTable;
        }

        private sealed class LeagueTabs : IDisposable
        {
            private readonly HM              _atlas;
            private readonly LL              _friendsTab;
            private readonly LL              _globalTab;
            private readonly LL              _meTab;
            private readonly LeagueTableView _owner;

            public LeagueTabs(LeagueTableView owner)
            {
                _owner = owner;

                BWF sprites = new BWF();
                _atlas      = new IM(LQ.LO.AB, sprites.GB.FB, null).LB();

                _meTab      = JVF.FB(owner._parent, _atlas.OB, owner._model.WB, MG.CB(new MG(322f, 370f)), null, default(Vector3), 2f, 1f, "Me", MM.None);
                _friendsTab = JVF.FB(owner._parent, _atlas.OB, owner._model.SB, MG.CB(new MG(386f, 370f)), null, default(Vector3), 2f, 1f, "Friends", MM.None);
                _globalTab  = JVF.FB(owner._parent, _atlas.OB, owner._model.VB, MG.CB(new MG(450f, 370f)), null, default(Vector3), 2f, 1f, "Global", MM.None);

                ZH.JB((RD)_meTab, OnMe);
                ZH.JB((RD)_friendsTab, OnFriends);
                ZH.JB((RD)_globalTab, OnGlobal);
            }

            public void Dispose()
            {
                EM.AB<HM>((DM<HM>)_atlas);
            }

            private void OnFriends()
            {
                _owner._model.AC(VCF.BB);
                UpdateTabs();
                // AC and UpdateTabs run on every press, but the visible table changes only when
                // the model reports ZB afterwards; the same pattern holds in OnGlobal and OnMe.
                if (_owner._model.ZB)
                {
                    _owner.ShowFriends();
                }
                TR.MB.VD().WB(0f);
            }

            private void OnGlobal()
            {
                _owner._model.AC(VCF.CB);
                UpdateTabs();
                if (_owner._model.ZB)
                {
                    _owner.ShowGlobal();
                }
                TR.MB.VD().WB(0f);
            }

            private void OnMe()
            {
                _owner._model.AC(VCF.AB);
                UpdateTabs();
                if (_owner._model.ZB)
                {
                    _owner.ShowMine();
                }
                TR.MB.VD().WB(0f);
            }

            private void UpdateTabs()
            {
                // Each tab's HS comes from the same model property it was created with: Friends
                // from SB, Global from VB, Me from WB.
                _friendsTab.HS = _owner._model.SB;
                _globalTab.HS  = _owner._model.VB;
                _meTab.HS      = _owner._model.WB;
            }
        }
    }
}
