/*
 * Holds a no-argument callback that CF invokes, on a VGC<YVE> base built with true; AF passes a
 * fixed label to GQB.EB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XVE : VGC<YVE>
    {
        private readonly Action _callback;

        public XVE(Action callback) : base(true)
        {
            _callback = callback;
        }

        public void CF()
        {
            this._callback.Invoke();
        }

        public void AF() => GQB.EB("Career Progress");
    }
}
