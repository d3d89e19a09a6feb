/*
 * Calls YC.ZI on a continue request. If _hideFirst is true, it lets the view AnimateOut with
 * _onContinue as the completion; otherwise it runs _onContinue at once.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Runtime;

#pragma warning disable 618

namespace A
{
    public sealed class LostConnectionPresenter : ZYB<ILostConnectionPresentable>
    {
        private readonly bool _hideFirst;
        
        private readonly Action _onContinue;
        
        public LostConnectionPresenter(bool hideFirst, Action onContinue) : base(false)
        {
            _hideFirst = hideFirst;
            _onContinue = onContinue;
        }
        
        public void RequestContinue()
        {
            base.YC.ZI();
            if (_hideFirst)
            {
                base.YC.AnimateOut(_onContinue);
            }
            else
            {
                _onContinue();
            }
        }
    }
}
