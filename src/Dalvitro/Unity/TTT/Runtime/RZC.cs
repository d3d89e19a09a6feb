/*
 * Chooses and builds the layout pieces (background, foreground, camera and input strategies) for
 * each placement. XB moves the builder and picks a background provider through FindBackground,
 * drawing a fresh one from _backgroundProvider when there is none or the current one is done. The
 * choice is stored in _currentBackgroundProvider and registered with TOB.SOB. Later ZB position
 * calls and YB foreground calls read or replace that same shared field. The IYC methods hand out
 * input strategies with the SC flag set differently per method.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Collections.Generic;

    using UnityEngine;

    using global::Lanrimex.Unity.Core;

    public class RZC : QZC, NYC, IYC
    {
        #region Fields

        private readonly SC<VHB> _playerInputStrategies;
        protected readonly List<TPB> _behaviours;
        private readonly SC<VHB> _alternateInputStrategies;
        private readonly NWB _builder;
        private readonly KJC _positioningStrategy;
        private readonly SC<GUC> _frontgroundProvider;
        private YWB _currentBackgroundProvider;
        protected SC<WWB> _backgroundProvider;
        protected SC<VHB> _inputStrategies;
        protected SC<MUC> _cameraBuilder;

        #endregion

        public RZC(TFD prefab, NWB builder, SC<GUC> frontgroundProvider, SC<MUC> cameraBuilder, SC<VHB> inputStrategies, SC<WWB> backgroundProvider = null, SC<VHB> alternateInputStrategies = null, IEnumerable<TPB> backBehaviours = null, IEnumerable<TPB> foreBehaviours = null, KJC positioningStrategy = null, SC<VHB> playerInputStrategies = null)
        {
            // Optional strategies get defaults here: PZC for positioning, and a single EUC wrapped
            // by DZC.DB with 1 for backgrounds.
            this._positioningStrategy = positioningStrategy ?? new PZC();
            this._builder = builder;
            this._frontgroundProvider = frontgroundProvider;
            this._cameraBuilder = cameraBuilder;
            this._inputStrategies = inputStrategies;
            this._backgroundProvider = backgroundProvider ?? new SC<WWB>(DZC.DB((WWB)new EUC(), 1));
            this._alternateInputStrategies = alternateInputStrategies;
            // A missing or empty (CB == 0) player set falls back to the ordinary input strategies,
            // so FindBackground always has a set to draw from for player placements.
            this._playerInputStrategies = (object)playerInputStrategies == null || playerInputStrategies.CB == 0 ? inputStrategies : playerInputStrategies;

            // Back behaviours are added before fore behaviours; FindBackground takes the first
            // match, so back behaviours win ties.
            this._behaviours = new List<TPB>();
            if (backBehaviours != null)
            {
                BK.AB(backBehaviours, behaviour => this._behaviours.Add(behaviour));
            }
            if (foreBehaviours != null)
            {
                BK.AB(foreBehaviours, behaviour => this._behaviours.Add(behaviour));
            }

            this.RB = new BZC(prefab);
        }

        public AZC RB { get; set; }

        public GAD SB(FJD prefab, int index)
        {
            Vector3 position = ((QD)prefab).VL;
            EIB? placement = prefab.IP;
            // Reads the prefab's position and optional placement, and lets the positioning
            // strategy build the placement for this index.
            return this._positioningStrategy.AB(position, prefab.FP, prefab.MP, index, this.RB, placement);
        }

        public virtual Vector3? TB(int index)
        {
            // Default offset per index moves only along z: index 2 gives (0, 3.5, 11).
            return new Vector3?(new Vector3(0f, 3.5f, 5.5f * index));
        }

        public void UB()
        {
            this.RB.BC();
        }

        public void VB()
        {
            // Resets RB through FC before the builder is reset through EB.
            this.RB.FC();
            this._builder.EB();
        }

        public void WB()
        {
            this.RB.GC();
        }

        #region Builder Methods

        public ZHB XB(Vector3 pos, GAD app)
        {
            this._builder.FB(pos);
            this._currentBackgroundProvider = this.FindBackground(app);
            // A provider that FindBackground did not supply, or that reports it is done, is
            // replaced by a new strategy from the background pool.
            if (this._currentBackgroundProvider == null || this._currentBackgroundProvider.IsStrategyDone)
            {
                this._currentBackgroundProvider = this._backgroundProvider.DB().GetStrategy();
            }
            // The chosen provider is registered with TOB.SOB before its action is built.
            TOB.SOB.CB(this._currentBackgroundProvider);
            return this._currentBackgroundProvider.GetAction(this, app, this.RB);
        }

        public QUC YB()
        {
            IUC front = this._frontgroundProvider.DB().AB();
            // The foreground provider becomes the current one, so the next ZB and FindBackground
            // calls see it.
            this._currentBackgroundProvider = front;
            TOB.SOB.CB(this._currentBackgroundProvider);
            return front.PB(this);
        }

        public Vector3 ZB(float vertStep, int index)
        {
            Vector3 pos = this._builder.DB(vertStep, index);
            if (this._currentBackgroundProvider != null)
            {
                // The builder's raw position is passed through the current provider's MB when
                // there is one; before any XB or YB it is returned unchanged.
                pos = this._currentBackgroundProvider.MB(pos);
            }
            return pos;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Picks a provider in priority order. An explicit placement type gives a fresh RXC: plain
        /// input strategies for EIB.BB, player strategies otherwise. Next, the current provider is
        /// kept unless NB(app) is true. Next comes the first behaviour whose GB and FB both accept
        /// the placement. Otherwise the current provider is returned, possibly null, which XB then
        /// replaces.
        /// </summary>
        private YWB FindBackground(GAD app)
        {
            EIB? placeType = app.LC;
            if (placeType.HasValue)
            {
                if (app.LC.Value == EIB.BB)
                {
                    return new RXC(this._inputStrategies.DB(), false);
                }
                return new RXC(this._playerInputStrategies.DB(), true);
            }
            if (this._currentBackgroundProvider != null && !this._currentBackgroundProvider.NB(app))
            {
                return this._currentBackgroundProvider;
            }
            foreach (TPB pbp in this._behaviours)
            {
                if (pbp.GB(app) && pbp.FB(this.RB, app))
                {
                    return pbp.HB().HB();
                }
            }
            return this._currentBackgroundProvider;
        }

        #endregion

        #region Interface Implementations

        ZHB IYC.MB()
        {
            ZHB returns = this._inputStrategies.DB().LB();

            // The same input strategy source as OB, but with SC cleared; OB sets it.
            returns.SC = false;

            return returns;
        }

        ZHB IYC.NB()
        {
            // Without alternate strategies the plain input strategy is returned as it comes, with
            // SC left untouched.
            if ((object)this._alternateInputStrategies == null)
            {
                return this._inputStrategies.DB().LB();
            }

            ZHB returns = this._alternateInputStrategies.DB().LB();
            returns.SC = true;
            return returns;
        }

        ZHB IYC.OB()
        {
            ZHB returns = this._inputStrategies.DB().LB();

            returns.SC = true;

            return returns;
        }

        ZHB IYC.PB()
        {
            ZHB returns = this._inputStrategies.DB().LB();
            // SC here follows RB.QB through DZC.CB instead of a fixed value.
            returns.SC = DZC.CB(this.RB.QB);

            return returns;
        }

        QUC NYC.QB()
        {
            return this._cameraBuilder.DB().BB();
        }

        #endregion
    }
}
