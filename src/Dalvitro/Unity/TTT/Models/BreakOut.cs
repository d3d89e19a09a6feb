/*
 * Bundles a scenario test and a probability test with a source of CPU return-pattern factories.
 * Callers can check whether a break-out applies and then fetch the factory to use. The three
 * constructors differ only in how GetPatternFactory produces that factory.
 */
using System;

using Dalvitro.Unity.Collections;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Models
{
	public class BreakOut
	{
		private readonly Func<ICpuReturnPatternFactory> getPatternFactory;

	    public Func<ICpuPlayerAttributes, Scenario, bool> ProbabilityPredicate { get; private set; }
	    public Func<Scenario, bool> ScenarioPredicate { get; private set; }

	    public BreakOut(Func<Scenario, bool> scenarioPredicate, ICpuReturnShotFactory shotFactory)
		{
		    ScenarioPredicate = scenarioPredicate;
		    // The first two constructors accept every pair of attributes and scenario.
		    ProbabilityPredicate = (a, s) => true;
			// Wraps the shot factory in a new one-shot pattern factory on every GetPatternFactory
			// call.
			getPatternFactory = () => new OneShotReturnPatternFactory(shotFactory);
		}

		public BreakOut(Func<Scenario, bool> scenarioPredicate, ICpuReturnPatternFactory patternFactory)
		{
		    ScenarioPredicate = scenarioPredicate;
		    ProbabilityPredicate = (a, s) => true;
			getPatternFactory = () => patternFactory;
		}

		public BreakOut(Func<Scenario, bool> scenarioPredicate, Func<ICpuPlayerAttributes, Scenario, bool> probabilityPredicate, WeightedList<ICpuReturnPatternFactory> list)
		{
		    ScenarioPredicate = scenarioPredicate;
			ProbabilityPredicate = probabilityPredicate;
			// Picks a fresh weighted random entry on each call.
			getPatternFactory = list.GetRandom;
		}

		public ICpuReturnPatternFactory GetPatternFactory() => getPatternFactory();
	}
}
