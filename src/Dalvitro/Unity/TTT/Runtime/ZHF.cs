
/*
 * Declares five get-only properties, including ID, which returns the UPF interface.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface ZHF
    {
        FDG FD { get; }
        XHB GD { get; }
        PHB HD { get; }
        UPF ID { get; }
        ZHB JD { get; }
    }
}
