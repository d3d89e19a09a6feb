/*
 * EB reads an HHC, FB and GB each return one, and HB returns nothing.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface FDC {
        HHC EB { get; }

        HHC FB();
        HHC GB();
        void HB();
    }
}
