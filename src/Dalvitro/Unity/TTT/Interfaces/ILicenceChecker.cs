/*
 * Starts a licence check and exposes whether the app is licensed.
 */
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface ILicenceChecker
    {
        #region Properties

        void BeginCheck();

        bool IsLicensed { get; }
        #endregion

    }
}
