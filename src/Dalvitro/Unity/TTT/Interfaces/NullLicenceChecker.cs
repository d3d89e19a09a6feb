/*
 * Licence checker that starts no check and reports the app as licensed both before and after
 * BeginCheck.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullLicenceChecker : ILicenceChecker
    {
        public void BeginCheck()
        {
        }

        public bool IsLicensed
        {
            get
            {
                return true;
            }
        }
    }
}
