/*
 * Starts, stops and resets a remote clock, with its own dispose token and disposed flag. It
 * declares Dispose without extending IDisposable, so a using statement cannot take it.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IRemoteTimeRetriever
    {
        IDisposer DisposeToken { get; }
        bool IsDisposed { get; }
        RemoteClock RemoteClock { get; }

        void Dispose();
        void Reset();
        void Start();
        void Stop();
    }
}
