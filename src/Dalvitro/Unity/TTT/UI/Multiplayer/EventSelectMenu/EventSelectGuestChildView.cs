/*
 * Base class for guest-side event-select child screens. Update drops incoming screen data unless
 * the subclass has set ReadyToUpdate and the data is of type TData. Accepted data goes to
 * OnUpdate. Prepare and display both clear the flag again, and DataType exposes TData to callers.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu
{
    public abstract class EventSelectGuestChildView<TPresenter, TData> : View<TPresenter>, IEventSelectGuestScreen
        where TPresenter : IDisposable
        where TData : class, IEventSelectGuestScreenData
    {
        protected EventSelectGuestChildView(TPresenter presenter) : base(presenter)
        {
            DisableBackButtonSupport();
        }

        protected bool ReadyToUpdate { private get; set; }

        public abstract void AnimateOut(Action oc);

        public void Update(IEventSelectGuestScreenData data)
        {
            // Updates that arrive before the subclass sets ReadyToUpdate are dropped, not queued.
            // Data of another type is also ignored, because the as-cast gives null.
            if (!ReadyToUpdate) return;
            var convert = data as TData;
            if (convert == null) return;
            OnUpdate(convert);
        }

        public Type DataType
        {
            get { return typeof (TData); }
        }

        public virtual void ReadyToStart()
        {
        }

        protected virtual void OnUpdate(TData data)
        {
        }

        protected override void OnDisplay(Action oc)
        {
            ReadyToUpdate = false;
        }

        protected override void OnPrepare()
        {
            ReadyToUpdate = false;
        }
    }
}
