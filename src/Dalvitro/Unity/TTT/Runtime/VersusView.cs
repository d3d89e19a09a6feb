/*
 * Builds a versus screen with a left player side, a right opponent side, a VS icon, and a slider
 * with a value text, all under one root group. The constructor only stores its inputs. Show must
 * run first, because it creates every field that AnimateIn, ShowImmediate, Refresh and Dispose
 * use. AnimateIn gets there through iTween calls and ShowSlider passed to BJ; ShowImmediate sets
 * the same values directly. Slider changes reach the controller as whole numbers, and Refresh
 * copies current values from the versus data into the text and both side views.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VersusView : IDisposable
    {
        private readonly ECF _controller;
        private readonly AEF _texts;
        private readonly KCF _context;
        private readonly OCF _versusData;

        private RNB          _slider;
        private YHC          _valueText;
        private AI           _view;
        private OD           _left;
        private OpponentView _opponent;
        private OD           _right;
        private HM           _sliderAtlas;
        private LL           _versusIcon;

        public VersusView(KCF context, OCF versusData, ECF controller, AEF texts)
        {
            _context    = context;
            _versusData = versusData;
            _controller = controller;
            _texts      = texts;
        }

        /// <summary>
        /// Set in SetupData during Show, so it stays null until Show has run.
        /// </summary>
        public PlayerView Player { get; private set; }

        public void AnimateIn()
        {
            NJ.JB(_left, null, iTween.EaseType.easeOutQuad, true, null, null, 0.4f, NG.BB(NG.BB(480f)), null, null, null, iTween.LoopType.none, null, null);
            NJ.JB(_right, null, iTween.EaseType.easeOutQuad, true, null, null, 0.4f, NG.BB(NG.BB(480f)), null, null, null, iTween.LoopType.none, null, null);
            NJ.EB((OD)_versusIcon, 1f, 0.4f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);

            BJ.AB(0.5f).BB(ShowSlider);

            Player.Avatar.JB();
        }

        public void ShowImmediate()
        {
            // GM is set directly to the same NG.BB(NG.BB(480f)) value that AnimateIn passes to
            // NJ.JB, and the slider and text calls below match ShowSlider, so both paths end
            // alike.
            _left.GM  = (float)NG.BB(NG.BB(480f));
            _right.GM = (float)NG.BB(NG.BB(480f));
            NJ.VB((OD)_versusIcon, 1f, false);
            _slider.PB();
            ((QD)_valueText).WM();
            Player.Avatar.JB();
        }

        public void Dispose()
        {
            IJ.AB((IDisposable)_view);
            IJ.AB(_opponent);
            IJ.AB(Player);
            EM.AB<HM>((DM<HM>)_sliderAtlas);
        }

        public void Show()
        {
            // _view must exist before the setup calls below. Those calls pass it to the left and
            // right groups, the slider, the value text and the VS icon.
            _view = new AI("VersusView", null, null, (OD)_context.BD, null, 0f) { HM = (float)OG.BB(OG.BB(129f)) };

            // SetupData needs the groups that SetupViews writes into _left and _right, so this
            // order must hold.
            SetupViews(out _left, out _right);
            SetupData();
            SetupVersusIcon();
            SetupSlider();

            _left.LM  = 0f;
            _right.LM = (float)VHG.SB;
        }

        public void Refresh()
        {
            // Reads the same YB text that SetupSlider used for the label's initial value.
            string value     = _versusData.YB;
            _valueText.DU    = value;
            _opponent.Refresh();
            Player.Refresh();
        }

        private void SetupData()
        {
            // The opponent is built on the right group and the player on the left; both read the
            // one shared _versusData.
            _opponent = new OpponentView(_context.PH, _right, _versusData, _texts);
            Player    = new PlayerView(_context.PH, _left, _versusData, _controller, _texts);
        }

        private void SetupViews(out OD left, out OD right)
        {
            // reference is a temporary model. Its LEFT and RIGHT parts get new materials and a
            // layer, then have BM set to new groups. Only after that is reference itself passed to
            // IJ.AB.
            OD reference  = LQ.CO.VN.BB.BB(null, null, null, null, null, null, null, false);
            reference.EM  = ZJ.KB(new Vector3(270f, 180f, 0f));
            reference.FM  = new Vector3((float)NG.BB(NG.BB(0.5f)), (float)NG.BB(NG.BB(0.5f)), (float)NG.BB(NG.BB(0.5f)));

            OD leftModel  = FK.HB(reference, "LEFT");
            OD rightModel = FK.HB(reference, "RIGHT");

            // Every renderer under the left part gets DHC.FE and the layer from KJ.EB(OL.FB). The
            // right side repeats this with FHC.FE, so the two sides differ only in material.
            Renderer[] leftRenders = ((ND)leftModel).TL.GetComponentsInChildren<Renderer>();
            PJ.AB(leftRenders, j =>
            {
                j.material         = DHC.FE;
                j.gameObject.layer = KJ.EB(OL.FB);
            });

            Renderer[] rightRenders = ((ND)rightModel).TL.GetComponentsInChildren<Renderer>();
            PJ.AB(rightRenders, j =>
            {
                j.material         = FHC.FE;
                j.gameObject.layer = KJ.EB(OL.FB);
            });

            left  = new AI("Left", null, null, _view, null, 0f);
            right = new AI("Right", null, null, _view, null, 0f);

            leftModel.BM  = left;
            rightModel.BM = right;

            leftModel.YL  = Vector3.zero;
            rightModel.YL = Vector3.zero;

            // By this point both parts already have BM set to the new groups.
            IJ.AB((IDisposable)reference);

            // Show passes the fields themselves as the out arguments, so _left and _right already
            // hold the new groups here; both start at an x of 480.
            _left.YL  = MG.CB(new MG(480f, 0f));
            _right.YL = MG.CB(new MG(480f, 0f));
        }

        private void SetupSlider()
        {
            _sliderAtlas = new IM(LQ.LO.AB, CFF.DB.FB.GB.RB, null).LB();
            _slider      = new RNB("Slider", _view, MG.CB(new MG(276f, 170f)), _sliderAtlas, 3f, (float)NG.BB(NG.BB(400f)), 1f, _versusData.BC, LR.RB, LR.TB, LR.SB, LR.BB, true, true);

            _valueText = YHC.XR("Value", _versusData.YB, null, LQ.JN.DB, NG.BB(NG.BB(38f)), _view, MG.CB(new MG(706f, 194f)), null, 3f + YHC.JU(0.1f), null, LJ.FB(71f, 0f, 0f, 255f), null, NG.BB(NG.BB(176f)), null, GHC.Center, XHC.Center, ZHC.Shrink, null, null, null, NG.BB(NG.BB(1f)), LJ.FB(202f, 143f, 145f, 255f), null, null, null, null, null, false);

            _slider.MB += SliderOnChange;
            _slider.NB  = _versusData.ZB;
            _slider.OB();
            ((QD)_valueText).UM();
        }

        private void SetupVersusIcon()
        {
            _versusIcon = LL.XR(_context.PH.OB, LR.UB, null, "VS", MG.CB(new MG(435f, -6f)), null, 2f, _view, 0f, MM.None, 1f);
        }

        private void SliderOnChange(float time)
        {
            // The (int) cast drops any fraction left by UJ.PB, so the controller always receives a
            // whole count.
            int timeCount = (int)UJ.PB(time, 0);
            _controller.KG(timeCount);
        }

        private void ShowSlider()
        {
            _slider.PB();
            ((QD)_valueText).WM();
        }

        /// <summary>
        /// Right-hand panel with the opponent's name, flag, and two rows of four stars. Refresh
        /// updates the name, flag and star sprites in place rather than rebuilding the objects.
        /// </summary>
        private sealed class OpponentView : IDisposable
        {
            private readonly LL   _flag;
            private readonly YHC  _name;
            private readonly AI   _group;
            private readonly OD   _parent;
            private readonly LL[] _skillStars;
            private readonly LL[] _staminaStars;
            private readonly OCF  _data;

            private HM _flagAtlas;

            public OpponentView(HM atlas, OD parent, OCF data, AEF texts)
            {
                _parent       = parent;
                _data         = data;
                _skillStars   = new LL[4];
                _staminaStars = new LL[4];
                // The stars and flag are created on _group. The Skill and Stamina labels and the
                // name are created directly on parent.
                _group        = new AI("ScaledGroup", null, null, parent, null, 0f) { YL = MG.CB(new MG(-210f, 6f)), FM = new Vector3(0.82f, 0.82f, 0f) };

                YHC.XR("Skill", texts.BB.IB, null, LQ.JN.BB, NG.BB(NG.BB(28f)), parent, MG.CB(new MG(55f, 83f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(110f)), null, GHC.MiddleLeft, XHC.Center, ZHC.Shrink, null, null, null, NG.BB(NG.BB(1.5f)), null, null, null, null, null, null, false);
                YHC.XR("Stamina", texts.CB.IB, null, LQ.JN.BB, NG.BB(NG.BB(28f)), parent, MG.CB(new MG(55f, 110f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(110f)), null, GHC.MiddleLeft, XHC.Center, ZHC.Shrink, null, null, null, NG.BB(NG.BB(1.5f)), null, null, null, null, null, null, false);

                // Assumes LC and NC hold at least four entries. Star x is 468 + i*36, so i = 3
                // gives 576; skill stars sit at y 96 and stamina stars at y 128.
                for (var i = 0; i < 4; i++)
                {
                    _skillStars[i]   = LL.XR(atlas.OB, data.LC[i], null, "SkillStar" + i, MG.CB(new MG(468 + i * 36, 96f)), null, 2f, _group, 1f, MM.None, 1f);
                    _staminaStars[i] = LL.XR(atlas.OB, data.NC[i], null, "StaminaStar" + i, MG.CB(new MG(468 + i * 36, 128f)), null, 2f, _group, 1f, MM.None, 1f);
                }

                _flagAtlas = new IM(LQ.LO.AB, LQ.KQ.OO.DD(data.CC), null).LB();
                _flag      = LL.XR(_flagAtlas.OB, RQ.AB, null, "Flag", MG.CB(new MG(636f, 95f)), null, 2f, _group, 1f, MM.None, 0.898f);
                _name      = CreateName();
            }

            public void Dispose()
            {
                PJ.AB(_skillStars, star => IJ.AB((IDisposable)star));
                PJ.AB(_staminaStars, star => IJ.AB((IDisposable)star));
                IJ.AB((IDisposable)_group);
                EM.AB<HM>((DM<HM>)_flagAtlas);
            }

            public void Refresh()
            {
                _name.DU = _data.EC;

                // The old flag atlas goes to EM.AB before a new one is built from the current CC.
                // The existing flag's renderer material is then pointed at the new atlas's OB.
                EM.AB<HM>((DM<HM>)_flagAtlas);
                _flagAtlas = new IM(LQ.LO.AB, LQ.KQ.OO.DD(_data.CC), null).LB();
                ((QD)_flag).TL.GetComponent<Renderer>().material = _flagAtlas.OB;

                for (var i = 0; i < 4; i++)
                {
                    // Only each star's IS value changes; the star objects made in the constructor
                    // are kept.
                    _skillStars[i].IS = _data.LC[i].FB;
                }

                for (var i = 0; i < 4; i++)
                {
                    _staminaStars[i].IS = _data.NC[i].FB;
                }
            }

            private YHC CreateName()
            {
                return YHC.XR("OpponentName", _data.EC, null, LQ.JN.DB, NG.BB(NG.BB(34f)), _parent, MG.CB(new MG(57f, 55f)), null, 2f + YHC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(362f)), null, GHC.Center, XHC.Center, ZHC.Shrink, null, null, null, NG.BB(NG.BB(3.4f)), null, null, null, null, null, null, false);
            }
        }

        /// <summary>
        /// Left-hand panel with the player's name, bat name and strap text. It also holds an
        /// avatar, five level icons and a graphic wired to controller.MG.
        /// </summary>
        public sealed class PlayerView : IDisposable
        {
            private readonly AI   _group;
            private readonly OD   _parent;
            private readonly LL[] _levels;
            private readonly AEF  _texts;
            private readonly OCF  _data;

            private YHC _batName;
            private MPD _avatar;
            private HPD _profile;
            private YHC _playerName;
            private KPD _equipment;

            public PlayerView(HM atlas, OD parent, OCF data, ECF controller, AEF texts)
            {
                _parent = parent;
                _data   = data;
                _texts  = texts;

                CreatePlayerName();
                CreateStrap();
                CreateBatName();
                CreateAvatar();
                // Refresh uses _equipment and _batName, so it must follow CreateAvatar and
                // CreateBatName.
                Refresh();

                _levels = new LL[5];
                _group  = new AI("ScaledGroup", null, null, parent, null, 0f) { YL = MG.CB(new MG(-202f, 68f)), FM = new Vector3(0.82f, 0.82f, 0f), DN = 2f };

                // Five level icons at x = i*36, running from 0 to 144, inside _group.
                for (var i = 0; i < 5; i++)
                {
                    _levels[i] = LL.XR(atlas.OB, data.KC[i], null, "Level" + i, MG.CB(new MG(i * 36, 0f)), null, 2f, _group, 1f, MM.None, 1f);
                }

                _avatar.SB();

                LL kutoGraphic = JVF.FB(parent, _equipment.HB.OB, null, MG.CB(new MG(-480.75f, -45.3f)), null, default(Vector3), 3f, 1f, "Kuto Graphic", MM.None);
                kutoGraphic.GS = (float)NG.BB(NG.BB(0.5f));
                // Uses the same ZH.JB hookup as the league tabs, here with the controller's MG as
                // the handler.
                ZH.JB((RD)kutoGraphic, controller.MG);
            }

            public MDB Avatar => _avatar;

            public void Dispose()
            {
                ((QD)_group).Dispose();
                PJ.AB(_levels, level => IJ.AB((IDisposable)level));
                ((IDisposable)_equipment).Dispose();
                IJ.AB((IDisposable)_profile);
            }

            /// <summary>
            /// Touches only the equipment, through JB with TB, and the bat name. The player name,
            /// the profile and the VB equipment change only through RefreshProfile.
            /// </summary>
            public void Refresh()
            {
                _equipment.JB(_data.TB);
                _batName.DU = _data.UB;
            }

            public void RefreshProfile()
            {
                _playerName.DU = _data.JC;
                _profile.GO(_data.IC);
                _equipment.KB(_data.VB);
            }

            private void CreateBatName()
            {
                _batName = YHC.XR("BatName", _data.UB, null, LQ.JN.DB, NG.BB(NG.BB(34f)), _parent, MG.CB(new MG(-53f, 153f)), null, 2f + YHC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(170f)), null, GHC.Left, XHC.Left, ZHC.Shrink, null, null, null, NG.BB(NG.BB(3.4f)), null, null, null, null, null, null, false);
            }

            private void CreateAvatar()
            {
                // Profile and equipment are built before the avatar because MPD.PB takes both.
                _profile   = HPD.XR(_data.IC, _data.HC, "Kuto");
                _equipment = PPD.OB(_data.MC);
                _avatar    = MPD.PB(_profile, _equipment, OL.BB);
            }

            private void CreatePlayerName()
            {
                _playerName = YHC.XR("PlayerName", _data.JC, null, LQ.JN.DB, NG.BB(NG.BB(34f)), _parent, MG.CB(new MG(-53f, 55f)), null, 2f + YHC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(350f)), null, GHC.Left, XHC.Left, ZHC.Shrink, null, null, null, NG.BB(NG.BB(3.4f)), null, null, null, null, null, null, false);
            }

            private void CreateStrap()
            {
                YHC.XR("PlayerStrap", _texts.AB.IB, null, LQ.JN.DB, NG.BB(NG.BB(18f)), _parent, MG.CB(new MG(-53f, 122f)), null, 2f + YHC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(170f)), null, GHC.Left, XHC.Left, ZHC.Shrink, null, null, null, NG.BB(NG.BB(1.8f)), null, null, null, null, null, null, false);
            }
        }
    }
}
