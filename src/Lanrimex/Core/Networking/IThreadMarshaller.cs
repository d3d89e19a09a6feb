/*
 * Contract exposing one parameterless Marshall method with no return value.
 */
namespace Lanrimex.Core.Networking
{
    public interface IThreadMarshaller
    {
        void Marshall();
    }
}
