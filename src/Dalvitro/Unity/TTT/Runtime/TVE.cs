/*
 * ZE passes the chosen index to the constructor's callback, then calls the inherited AE. AF and BF
 * forward a fixed label or an index to GQB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TVE : VGC<LVE>
    {
        private readonly Action<int> _onSelected;

        public TVE(Action<int> onSelected) : base(true)
        {
            _onSelected = onSelected;
        }

        public void ZE(int index)
        {
            this._onSelected.Invoke(index);
            AE();
        }

        public void AF() => GQB.EB("Bat Selector");

        public void BF(int index) => GQB.DQB.QPB.AB(index);
    }
}
