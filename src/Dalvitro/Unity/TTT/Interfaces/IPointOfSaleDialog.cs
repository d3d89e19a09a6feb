/*
 * Base purchase dialog that can be closed or hidden, disposing itself either way.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface IPointOfSaleDialog : IDisposable
    {
        void CloseAndDispose();

        void HideAndDispose();
    }
}
