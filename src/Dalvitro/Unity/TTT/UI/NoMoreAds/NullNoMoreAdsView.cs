/*
 * Do-nothing implementation of INoMoreAdsView. Every lifecycle hook and the placement method are
 * empty, so nothing is built, shown or disposed, and OnDisplay leaves its callback oc uncalled.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.NoMoreAds
{
    public class NullNoMoreAdsView : View<NoMoreAdsPresenter>, INoMoreAdsView
    {
        public NullNoMoreAdsView(NoMoreAdsPresenter presenter) : base(presenter) {}

        protected override void OnDisplay(Action oc) {}

        protected override void OnDispose() {}

        protected override void OnPrepare() {}

        public void PlaceAndResizeAtBottomOfParent(IOverlay overlayParent, float yOffset) {}
    }
}
