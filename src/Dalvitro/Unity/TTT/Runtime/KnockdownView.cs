/*
 * Builds the parts of a knockdown round and wires them together: a KnockdownController, a
 * PowerMeter, a ManyStarPaths that starts at the item's StartLevel, and a KKC fed by the meter and
 * the current level's pieces. Each fallen piece calls OnPieceDropped, which updates _info, the
 * controller and the effects. When a whole level is down, the timer waits 0.7 and AdvanceLevel
 * moves on to the next level and sets the meter's difficulty for it. The controller's four _info
 * subscriptions are added in the constructor and removed in PC.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KnockdownView : DBC
    {
        private readonly KnockdownItem _item;
        private readonly OHC _difficulties;
        private readonly ManyStarPaths _paths;
        private readonly PNB _package;
        private readonly bool _isBonus;
        private readonly PowerMeter _powerMeter;
        private readonly QHC _info;
        private readonly XR _effects;
        private readonly TG _timer;

        public KnockdownView(KnockdownItem item, QHC info, PNB package, Action onStarted, Action onUpdated, Action onFinished, bool isBonus) : base(item, onStarted, onUpdated, onFinished)
        {
            _item = item;
            _info = info;
            _package = package;
            _isBonus = isBonus;

            this.LB = new KnockdownController(PKC.OB(item), BD, SC);
            _powerMeter = new PowerMeter();
            // OnPieceDropped is called on every piece's fall, and OnAllPiecesDropped once all of a
            // level's pieces are down.
            _paths = new ManyStarPaths(item.StartLevel, OnPieceDropped, OnAllPiecesDropped);

            // The pieces are read through GetSubPaths on each request, not copied here, because
            // ManyStarPaths changes level and can rebuild its paths.
            KWB subPaths = new KWB(GetSubPaths);
            XJC source = XJC.CC(subPaths);

            HB = new KKC(_powerMeter, OnBallShot, OnBallFinished, OnBallReady, item.PC, source);
            _timer = new TG();
            _difficulties = new OHC();

            // PC removes these same four handlers. Any handler added here has to be removed there
            // as well.
            info.TB += this.LB.RC;
            info.UB += this.LB.OC;
            info.WB += this.LB.TC;
            info.VB += this.LB.QC;
            _effects = ES.MB.WD();
        }

        protected override void NC()
        {
            int? best = _package.HE();
            BAD board = _info.BC;
            // These are the item's FC, JC and HC, in the same order KnockdownMode passes them to
            // QHC.
            int[] levels = new int[3];
            levels[0] = _item.FC;
            levels[1] = _item.JC;
            levels[2] = _item.HC;
            NHC result = new NHC(_info.DC, best, _info.XB, levels, board, _isBonus);
            // The DC value is stored through _package.JE only when the NHC's PB is true.
            if (result.PB)
            {
                _package.JE(_info.DC);
            }
            JB = new KLC(result, CB, DD, CD);
        }

        protected override void OC()
        {
            base.OC();
            // The first level drops only after base.OC has run.
            _paths.ActivatePath();
        }

        protected override void PC()
        {
            _info.TB -= this.LB.RC;
            _info.UB -= this.LB.OC;
            _info.WB -= this.LB.TC;
            _info.VB -= this.LB.QC;

            // The paths, timer and effects are passed to UJ.AB after the handlers are removed.
            UJ.AB(_paths);
            UJ.AB(_timer);
            UJ.AB(_effects);
        }

        protected override void QC()
        {
            base.QC();
            // The paths and the timer are paused together, so a level's 0.7 delay doesn't run out
            // while the pieces are frozen.
            _paths.Pause();
            _timer.BB();
        }

        protected override void RC()
        {
            base.RC();
            _paths.Resume();
            _timer.CB();
        }

        protected override void SC()
        {
            // The timer's EB and the pause of the paths come before base.SC.
            _timer.EB();
            _paths.Pause();
            base.SC();
        }

        protected override void UC()
        {
            LHB.IHB.YGB.AB(_info.ZB);
            LHB.IHB.YGB.BB(_info.BC);
        }

        private void OnBallReady(FJD ball)
        {
        }

        private void OnBallShot(FJD ball)
        {
        }

        private void OnBallFinished(FJD ball)
        {
            _info.EC();
        }

        private void OnAllPiecesDropped()
        {
            // The 0.7 wait starts when the last piece of the level falls, and only then does
            // AdvanceLevel run.
            _timer.DB(0.7f, AdvanceLevel);
        }

        private void OnPieceDropped()
        {
            _info.FC();
            this.LB.FD(_info.DC);
            _effects.WB(0f);
        }

        private AnotherMissSubPath[] GetSubPaths()
        {
            return _paths.SubPaths;
        }

        private void AdvanceLevel()
        {
            // NextLevel returns the new index at once while the old level is still fading, so the
            // difficulty is set before the next drop. After the last level the index goes back to
            // StartLevel.
            int level = _paths.NextLevel();
            PHC difficulty = _difficulties.CB(level);
            _powerMeter.SetDifficulty(difficulty);
        }
    }
}
