/*
 * A disposable handle that can report whether it has already been disposed.
 */
namespace Dalvitro.Unity
{
    public interface IDisposeToken : System.IDisposable
    {
        bool IsDisposed { get; }
    }
}
