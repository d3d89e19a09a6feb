/*
 * Records Adjust events by token: plain events, daily events, and revenue events carrying amount,
 * ccy and transactionId.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    // ReSharper disable UnusedMemberInSuper.Global
    public interface IAdjustService
    {
        #region Public methods

        void RecordDailyEvent(string token);

        void RecordEvent(string token);

        void RecordRevenueEvent(string token, double amount, string ccy, string transactionId);
        #endregion

    }
    // ReSharper restore UnusedMemberInSuper.Global
}
