/*
 * A one-shot pattern that delegates its only return to the shot provider's offensive shot and then
 * reports itself complete. The estimate and break-out hooks pass everything through unchanged.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
    using Shots.Returns;
    using Models;
    using UnityEngine;

    public class DefaultOffensiveReturnPatternFactory : ICpuReturnPatternFactory
    {
        public ICpuReturnPattern Create()
        {
            return new DefaultOffensiveReturnPattern();
        }
    }

    public class DefaultOffensiveReturnPattern : ICpuReturnPattern
    {
        public bool IsComplete { get; private set; }

        public Vector3 AdjustEstimatedOpponentReturnPosition(Vector3 estimate)
        {
            return estimate;
        }

        public bool AllowBreakOutFor(Scenario scenario)
        {
            return true;
        }

        public ICpuReturnShot GetNextReturnShot(ICpuReturnShotProvider shotProvider, Scenario scenario, ICpuPlayerAttributes attributes)
        {
            // The flag is set before the provider is asked. The pattern therefore counts as
            // finished after any call, even if the caller keeps asking and receives further
            // offensive shots.
            IsComplete = true;
            return shotProvider.GetOffensiveShot();
        }

        public override string ToString()
        {
            return PatternToStringFormatter.Format("Default Offensive Return Pattern", 1);
        }
    }
}
