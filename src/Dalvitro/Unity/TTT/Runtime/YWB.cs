namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Picks the computer's hits for a run of shots until IsStrategyDone.
    /// </summary>
    public interface YWB
    {
        bool IsStrategyDone { get; }

        ZHB GetAction(IYC stroke, GAD action, AZC ball);
    }
}
