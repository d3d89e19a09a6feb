/*
 * Extends the market adapter contract with opening the Play services store page.
 */
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Android.Play.Commons
{
    public interface IPlayMarketAdapter : IMarketAdapter
    {
        void OpenStoreForGooglePlayServices();
    }
}
