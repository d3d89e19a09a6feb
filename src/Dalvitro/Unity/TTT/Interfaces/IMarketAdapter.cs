/*
 * Exposes the adapter's name and its store's name, and opens that store.
 */
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface IMarketAdapter
    {
        #region Properties

        string Name { get; }

        string StoreName { get; }
        #endregion

        #region Public methods

        void OpenStore();
        #endregion

    }
}
