/*
 * Specialises the base layout chooser. Its properties expose the behaviour list and let the
 * background, input and camera sets be swapped after construction. The per-index offset comes from
 * a configurable step vector MC instead of the fixed z step.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System.Collections.Generic;

    using UnityEngine;

    using global::Lanrimex.Unity.Core;

    public sealed class TZC : RZC
    {
        private Vector3 _vertStep;

        #region Constructors and Destructors

        /// <summary>
        /// Passes null for the player strategies, so the base falls back to the input strategies
        /// given here.
        /// </summary>
        public TZC(TFD prefab, KJC positioningStrategy, NWB builder, SC<GUC> frontgroundProvider, SC<MUC> cameraBuilder, SC<WWB> backgroundProvider, SC<VHB> inputStrategies, SC<VHB> alternateInputStrategies = null, IEnumerable<TPB> backBehaviours = null, IEnumerable<TPB> foreBehaviours = null)
            : base(prefab, builder, frontgroundProvider, cameraBuilder, inputStrategies, backgroundProvider, alternateInputStrategies, backBehaviours, foreBehaviours, positioningStrategy, null)
        {
            // Default step matches the base class's per-index numbers, (0, 3.5, 5.5).
            this.MC = new Vector3(0f, 3.5f, 5.5f);
        }

        #endregion

        #region Public Properties

        public IList<TPB> IC
        {
            get { return this._behaviours; }
        }

        public SC<WWB> JC
        {
            get { return this._backgroundProvider; }
            set { this._backgroundProvider = value; }
        }

        public SC<VHB> KC
        {
            get { return this._inputStrategies; }
            // Replacing this set affects later IYC calls and EIB.BB placements. The player set was
            // captured in the base constructor and keeps the strategies passed at construction.
            set { this._inputStrategies = value; }
        }

        public SC<MUC> LC
        {
            get { return this._cameraBuilder; }
            set { this._cameraBuilder = value; }
        }

        public Vector3 MC
        {
            get { return this._vertStep; }
            set { this._vertStep = value; }
        }

        #endregion

        #region Public Methods

        public override Vector3? TB(int index)
        {
            // The lambda multiplies by index whatever components LK.JB hands it, unlike the base,
            // which scales only z.
            return new Vector3?(LK.JB(this.MC, component => component * index));
        }

        #endregion
    }
}
