/*
 * Wraps an EIB record for display: BB upper-cases HB or gives an empty string, CB formats MB
 * divided by 100 with two decimals, and DB reports whether MB is set.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WVE
    {
        private readonly EIB _data;

        public WVE(EIB data) => this._data = data;

        public string BB => XJ.DB(this._data.HB) ? "" : this._data.HB.ToUpper();
        public string CB => XJ.BB("{0:N2}", new object[] { this._data.MB / 100m });

        public bool DB => this._data.MB != null;

        public ushort EB => this._data.IB;
    }
}
