/*
 * Ties an INoMoreAdsPresentable view to a base Presenter constructed with false.
 */
namespace Dalvitro.Unity.TTT.UI.NoMoreAds
{
    public class NoMoreAdsPresenter : Presenter<INoMoreAdsPresentable>
    {
        public NoMoreAdsPresenter() : base(false)
        {
        }
    }
}
