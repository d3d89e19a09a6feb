/*
 * Holds a computer player's style and chooses its serves and returns by drawing factories at
 * random from weighted lists. SelectServiceShot and SelectReturnShot store the chosen pattern in
 * currentPattern, which later return selections may keep, replace or break out of, and which also
 * adjusts WhereWillTheOpponentReturnTo. Each return selection first records the ball position in
 * the return position estimator. Patterns call back into the explicit ICpuReturnShotProvider and
 * ICpuServiceShotProvider methods for concrete shots. Pause, Resume and RecordPointComplete are
 * forwarded to the attributes, and RecordPointComplete also goes to the estimator.
 */
using System.Collections.Generic;
using Dalvitro.Unity.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    public class CpuPlayerCharacter : ICpuPlayerCharacter, ICpuServiceShotProvider, ICpuReturnShotProvider
    {
        public ICpuPlayerAttributes Attributes { get; set; }

        public CpuPlayerCharacter(
            ICpuPlayerSkills skills,
            IReturnPositionEstimater returnPositionEstimater,
            WeightedList<ICpuServicePatternFactory> servicePatterns,
            WeightedList<ICpuServiceShotFactory> services,
            WeightedList<ICpuReturnShotFactory> returns,
            WeightedList<ICpuReturnPatternFactory> returnPatterns = null,
            WeightedList<ICpuReturnShotFactory> killerReturns = null,
            IEnumerable<BreakOut> guaranteedBreakOuts = null,
            IEnumerable<BreakOut> possibleBreakOuts = null,
            IScenarioCalculator scenarioCalculator = null,
            WeightedList<ICpuReturnShotFactory> basicServiceReturns = null
        )
        {
            this.scenarioCalculator = scenarioCalculator ?? new MatchScenarioCalculator();
            this.returnPositionEstimater = returnPositionEstimater;
            this.servicePatterns = servicePatterns;
            this.services = services;
            this.returns = returns;
            // With no return patterns supplied, a single default offensive pattern with weight 1
            // is used.
            this.returnPatterns = returnPatterns ?? new WeightedList<ICpuReturnPatternFactory>(new DefaultOffensiveReturnPatternFactory().Weighted(1));
            // killerReturns may stay null; GetKillerShot then falls back to the ordinary returns
            // list.
            this.killerReturns = killerReturns;
            // A null or empty list falls back to returns, so a basic-service return always has a
            // list to draw from.
            this.basicServiceReturns = basicServiceReturns == null || basicServiceReturns.Count == 0 ? returns : basicServiceReturns;
            breakouts = new List<BreakOut>();
            // Guaranteed breakouts are added before possible ones, and BreakOutIfRequired takes
            // the first match in list order, so guaranteed ones are checked first.
            guaranteedBreakOuts?.ForEach(b => breakouts.Add(b));
            possibleBreakOuts?.ForEach(b => breakouts.Add(b));

            Attributes = new CpuPlayerAttributes(skills);
        }

        public Scenario GetScenario(IBall ball, int endMultiplier)
        {
            return scenarioCalculator.Calculate(ball.Position, ball.LastBouncePos, ball.StrikePosition, endMultiplier, Attributes, ball.ServiceType);
        }

        public virtual Vector3? GetWaitingPosition(int endMultiplier)
        {
            // The waiting position is fixed apart from the end: multiplier -1 gives depth -5.5. It
            // is virtual so subclasses can change it.
            return new Vector3(0, 3.5f, 5.5f * endMultiplier);
        }

        ICpuReturnShot ICpuReturnShotProvider.GetDefensiveShot()
        {
            var shot = returns.GetRandom().Create();
            shot.Offensive = false;
            return shot;
        }

        ICpuReturnShot ICpuReturnShotProvider.GetKillerShot()
        {
            // In this fallback, Offensive is left as the factory created it.
            if (killerReturns == null)
                return returns.GetRandom().Create();
            var shot = killerReturns.GetRandom().Create();
            shot.Offensive = true;
            return shot;
        }

        ICpuReturnShot ICpuReturnShotProvider.GetOffensiveShot()
        {
            var shot = returns.GetRandom().Create();
            shot.Offensive = true;
            return shot;
        }

        ICpuReturnShot ICpuReturnShotProvider.GetReturnShot()
        {
            var shot = returns.GetRandom().Create();
            // Offensive is chosen at random using Attributes.Aggression as the unit-scale input.
            shot.Offensive = CpuShotExtensions.RandomBoolFromUnitScale(Attributes.Aggression);
            return shot;
        }

        ICpuServiceShot ICpuServiceShotProvider.GetServiceShot()
        {
            return services.GetRandom().Create();
        }

        public void Pause()
        {
            Attributes.Pause();
        }

        public void RecordPointComplete()
        {
            Attributes.RecordPointComplete();
            returnPositionEstimater.RecordPointComplete();
        }

        public void Resume()
        {
            Attributes.Resume();
        }

        public ICpuReturnShot SelectReturnShot(Vector3 ballPos, Scenario scenario)
        {
            // Recording before pattern selection means the estimate includes the ball just seen.
            returnPositionEstimater.RecordShot(ballPos);
            currentPattern = BreakOutIfRequired(scenario);
            // A breakout result that is null or already complete is replaced by a fresh random
            // return pattern.
            if (currentPattern == null || currentPattern.IsComplete)
                currentPattern = returnPatterns.GetRandom().Create();
            Debug.Cpu.LogPattern(currentPattern);
            // Passes this object as the shot provider, so the pattern's request comes back to the
            // explicit provider methods.
            return currentPattern.GetNextReturnShot(this, scenario, Attributes);
        }

        public ICpuServiceShot SelectServiceShot()
        {
            // A new service pattern per serve replaces any return pattern still held in
            // currentPattern.
            var servicePattern = servicePatterns.GetRandom().Create();
            currentPattern = servicePattern;
            Debug.Cpu.LogPattern(currentPattern);
            return servicePattern.GetServiceShot(this);
        }

        public Vector3 WhereWillTheOpponentReturnTo(float complacency, int endMultiplier)
        {
            var answer = returnPositionEstimater.Estimate(complacency, endMultiplier);
            // The active pattern may move the estimate; without one, the averaged estimate is
            // returned unchanged.
            if (currentPattern != null) answer = currentPattern.AdjustEstimatedOpponentReturnPosition(answer);
            return answer;
        }

        #region RETURN SHOTS        

        /// <summary>
        /// Checks run in order: a return of service always gets a one-shot pattern; next, the
        /// current pattern can veto breakouts; then the first breakout whose scenario and
        /// probability tests both pass wins; otherwise the current pattern, possibly null or
        /// complete, is kept.
        /// </summary>
        private ICpuReturnPattern BreakOutIfRequired(Scenario scenario)
        {
            if (scenario.ServiceType.HasValue)
            {
                // Advanced serves draw from the full returns list, and other serves draw from
                // basicServiceReturns.
                if (scenario.ServiceType.Value == ServiceType.Advanced)
                    return new OneShotReturnPattern(returns.GetRandom(), false);
                else
                    return new OneShotReturnPattern(basicServiceReturns.GetRandom(), true);
            }

            if (currentPattern != null)
            {
                if (!currentPattern.AllowBreakOutFor(scenario))
                    return currentPattern;
            }
            foreach (var b in breakouts)
            {
                if (b.ScenarioPredicate(scenario) && b.ProbabilityPredicate(Attributes, scenario))
                {
                    return b.GetPatternFactory().Create();
                }
            }
            return currentPattern;
        }

        #endregion

        private readonly WeightedList<ICpuReturnShotFactory> basicServiceReturns;
        protected readonly List<BreakOut> breakouts;
        protected WeightedList<ICpuReturnShotFactory> returns;
        private readonly WeightedList<ICpuServicePatternFactory> servicePatterns;
        protected WeightedList<ICpuServiceShotFactory> services;
        protected WeightedList<ICpuReturnPatternFactory> returnPatterns;

        private readonly WeightedList<ICpuReturnShotFactory> killerReturns;
        private readonly IReturnPositionEstimater returnPositionEstimater;
        private readonly IScenarioCalculator scenarioCalculator;
        /// <summary>
        /// Holds either the latest service pattern or the latest return pattern; starts null.
        /// </summary>
        private ICpuReturnPattern currentPattern;
    }
}
