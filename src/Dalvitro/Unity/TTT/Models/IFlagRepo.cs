/*
 * Flag data lookup by integer code, singly or for several codes, with Contains to test a code.
 */
namespace Dalvitro.Unity.TTT.Models
{
    public interface IFlagRepo
    {
        FlagData this[int code] { get; }

        bool Contains(int code);

        FlagData[] GetInOrder(params int[] codes);
    }
}
