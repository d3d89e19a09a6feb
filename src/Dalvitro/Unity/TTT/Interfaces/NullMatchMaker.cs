/*
 * Match maker that never makes a match: each of its three methods only writes its own name through
 * M.Log, so the log shows which call was reached.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullMatchMaker : IMatchMaker
    {
        #region IMatchMaker implementation

        public void Dispose()
        {
            M.Log("NullMatchMaker.Dispose");
        }

        public void MakeMatch()
        {
            M.Log("NullMatchMaker.MakeMatch");
        }

        public void RespondToInvitation()
        {
            M.Log("NullMatchMaker.RespondToInvitation");
        }

        #endregion
    }
}
