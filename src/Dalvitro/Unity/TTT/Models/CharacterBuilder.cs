/*
 * Collects a CPU player's weighted service shots, return shots, shot patterns and conditional
 * breakouts through nested fluent builders, then turns them into one ICpuPlayerCharacter. Callers
 * fill each builder through the exposed properties and the breakout methods, set Skills and
 * optionally ReturnPositionEstimator, and call Build last. Build reads every builder's current
 * list at that moment, so entries added afterwards play no part in the character already returned.
 * Each breakout is a scenario predicate plus a probability rule plus weighted return patterns, and
 * all three are held by a BreakoutBuilder until Build.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Collections;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
	public class CharacterBuilder
	{
		private readonly BasicServeReturnBuilder basicServeReturnBuilder;

		/// <summary>
		/// Breakouts registered by AlwaysBreakout and BreakoutWhen, built in registration order
		/// into the second breakout array given to CpuPlayerCharacter.
		/// </summary>
		private readonly List<BreakoutBuilder> breakoutBuilders;

		private readonly List<BreakoutBuilder> guaranteedBreakoutBuilders;

		private readonly KillerReturnsBuilder killerReturnsBuilder;
		private readonly ReturnPatternsBuilder returnPatternsBuilder;
		private readonly ReturnsBuilder returnsBuilder;
		private readonly ServiceBuilder serviceBuilder;
		private readonly ServicePatternsBuilder servicePatternsBuilder;

		public CharacterBuilder()
		{
			basicServeReturnBuilder = new BasicServeReturnBuilder();
			breakoutBuilders = new List<BreakoutBuilder>();
			guaranteedBreakoutBuilders = new List<BreakoutBuilder>();
			killerReturnsBuilder = new KillerReturnsBuilder();
			returnPatternsBuilder = new ReturnPatternsBuilder();
			returnsBuilder = new ReturnsBuilder();
			servicePatternsBuilder = new ServicePatternsBuilder();
			serviceBuilder = new ServiceBuilder();
			// The averaging estimator is the default until a caller assigns another one.
			ReturnPositionEstimator = new AveragingReturnPositionEstimater();
		}

		public BasicServeReturnBuilder BasicServiceReturns
		{
			get
			{
				return basicServeReturnBuilder;
			}
		}

		public KillerReturnsBuilder KillerReturns
		{
			get
			{
				return killerReturnsBuilder;
			}
		}

		public ReturnPatternsBuilder ReturnPatterns
		{
			get
			{
				return returnPatternsBuilder;
			}
		}

		public IReturnPositionEstimater ReturnPositionEstimator { get; set; }

		public ReturnsBuilder Returns
		{
			get
			{
				return returnsBuilder;
			}
		}

		public ServicePatternsBuilder ServicePatterns
		{
			get
			{
				return servicePatternsBuilder;
			}
		}

		public ServiceBuilder Services
		{
			get
			{
				return serviceBuilder;
			}
		}

		/// <summary>
		/// Stays null unless assigned; Build hands over whatever value it holds at that moment.
		/// </summary>
		public CpuPlayerSkills Skills { get; set; }
		/// <summary>
		/// Registers a breakout whose probability rule is always true, so only the scenario
		/// predicate decides; the returned BreakoutAdd is where the patterns to play are added.
		/// </summary>
		public BreakoutBuilder.BreakoutAdd AlwaysBreakout(System.Func<Scenario, bool> predicate)
		{
			BreakoutBuilder breakoutBuilder = new BreakoutBuilder(predicate);
			breakoutBuilders.Add(breakoutBuilder);
			return breakoutBuilder.If(() =>
				{
					return true;
				});
		}

		/// <summary>
		/// Registers the breakout right away but leaves the probability rule to the caller, who
		/// must pick one of the If or WithProbability methods on the returned builder.
		/// </summary>
		public BreakoutBuilder BreakoutWhen(System.Func<Scenario, bool> predicate)
		{
			BreakoutBuilder breakoutBuilder = new BreakoutBuilder(predicate);
			breakoutBuilders.Add(breakoutBuilder);
			return breakoutBuilder;
		}

		/// <summary>
		/// Each nested builder is built here in a fixed order; the service list built from Services
		/// is the argument passed in the megaServeFactories position, and every breakout builder is
		/// built into a BreakOut only now.
		/// </summary>
		public ICpuPlayerCharacter Build()
		{
			CpuPlayerSkills skills = Skills;
			IReturnPositionEstimater returnPositionEstimator = ReturnPositionEstimator;
			WeightedList<ICpuServiceShotFactory> services = serviceBuilder.Build();
			WeightedList<ICpuServicePatternFactory> servicePatterns = servicePatternsBuilder.Build();
			WeightedList<ICpuServiceShotFactory> megaServeFactories = services;
			WeightedList<ICpuReturnShotFactory> returns = returnsBuilder.Build();
			WeightedList<ICpuReturnShotFactory> killerReturns = killerReturnsBuilder.Build();
			// Select runs each builder's Build while ToArray is copying, so both breakout arrays
			// reflect the patterns added up to this call.
			return new CpuPlayerCharacter(skills, returnPositionEstimator, servicePatterns, megaServeFactories, returns, returnPatternsBuilder.Build(), killerReturns, guaranteedBreakoutBuilders.Select(bc => bc.Build()).ToArray(), breakoutBuilders.Select(bc => bc.Build()).ToArray(), null, basicServeReturnBuilder.Build());
		}

		/// <summary>
		/// Weighted return shots for the basic serve return, filled by
		/// CpuPlayerData.BuildBasicServeReturns; Add returns the builder so calls can be chained.
		/// </summary>
		public class BasicServeReturnBuilder
		{
			private readonly IList<Weighted<ICpuReturnShotFactory>> returnShots;

			public BasicServeReturnBuilder()
			{
				returnShots = new List<Weighted<ICpuReturnShotFactory>>();
			}

			public BasicServeReturnBuilder Add(int weight, ICpuReturnShotFactory shotFactory)
			{
				returnShots.Add(new Weighted<ICpuReturnShotFactory>(weight, shotFactory));
				return this;
			}

			public WeightedList<ICpuReturnShotFactory> Build()
			{
				return new WeightedList<ICpuReturnShotFactory>(returnShots);
			}
		}

		/// <summary>
		/// Holds one breakout: the scenario predicate fixed at construction, a probability rule set
		/// by the fluent methods, and a list of weighted pattern factories shared with every
		/// BreakoutAdd it hands out.
		/// </summary>
		public class BreakoutBuilder
		{
			private readonly IList<Weighted<ICpuReturnPatternFactory>> patternFactories;

			private readonly System.Func<Scenario, bool> scenarioPredicate;
			/// <summary>
			/// Each probability method replaces this rule, so only the last one called counts; if
			/// none is called it stays null and BreakOut receives null.
			/// </summary>
			private System.Func<ICpuPlayerAttributes, Scenario, bool> probabilityPredicate;

			public BreakoutBuilder(System.Func<Scenario, bool> scenarioPredicate)
			{
				this.scenarioPredicate = scenarioPredicate;
				patternFactories = new List<Weighted<ICpuReturnPatternFactory>>();
			}

			public BreakOut Build()
			{
				return new BreakOut(scenarioPredicate, probabilityPredicate, new WeightedList<ICpuReturnPatternFactory>(patternFactories));
			}

			public BreakoutAdd Always
			{
				get
				{
					probabilityPredicate = (a, s) => true;
					return new BreakoutAdd(patternFactories);
				}
			}

			public BreakoutAdd WithProbability(float probability)
			{
				// A new draw is made on every evaluation, not once at build time; with probability
				// 0.3 the rule passes whenever the draw is at most 0.3, about three times in ten.
				probabilityPredicate = (a, s) => UnityEngine.Random.Range(0f, 1f) <= probability;
				return new BreakoutAdd(patternFactories);
			}

			public BreakoutAdd If(System.Func<bool> predicate)
			{
				probabilityPredicate = (a, s) => predicate();
				return new BreakoutAdd(patternFactories);
			}

			public BreakoutAdd If(System.Func<ICpuPlayerAttributes, Scenario, bool> predicate)
			{
				probabilityPredicate = predicate;
				return new BreakoutAdd(patternFactories);
			}

			public BreakoutAdd WithProbability(System.Func<ICpuPlayerAttributes, bool> predicate)
			{
				probabilityPredicate = (a, s) => predicate(a);
				return new BreakoutAdd(patternFactories);
			}

			public BreakoutAdd WithProbabilityGreaterThan(System.Func<ICpuPlayerAttributes, float> predicate)
			{
				// Passes when the draw exceeds the returned value, so the value is the chance of
				// not breaking out: a value of 0.8 passes about one time in five.
				probabilityPredicate = (a, s) => UnityEngine.Random.Range(0f, 1f) > predicate(a);
				return new BreakoutAdd(patternFactories);
			}

			public BreakoutAdd WithProbabilityGreaterThan(System.Func<ICpuPlayerAttributes, Scenario, float> predicate)
			{
				probabilityPredicate = (a, s) => UnityEngine.Random.Range(0f, 1f) > predicate(a, s);
				return new BreakoutAdd(patternFactories);
			}

			/// <summary>
			/// Writes straight into the list owned by its BreakoutBuilder, so patterns added here
			/// show up when that builder is built.
			/// </summary>
			public class BreakoutAdd
			{
				private readonly IList<Weighted<ICpuReturnPatternFactory>> patternFactories;

				public BreakoutAdd(IList<Weighted<ICpuReturnPatternFactory>> patternFactories)
				{
					this.patternFactories = patternFactories;
				}

				/// <summary>
				/// Shorthand for Choose with weight 1; it returns nothing, so it ends a chain.
				/// </summary>
				public void Use(ICpuReturnShotFactory shotFactory)
				{
					Choose(1, shotFactory);
				}

				public void Use(ICpuReturnPatternFactory patternFactory)
				{
					patternFactories.Add(patternFactory.Weighted(1));
				}

				/// <summary>
				/// Wraps a single shot in a OneShotReturnPatternFactory so that breakouts can mix
				/// plain shots with full patterns in the same weighted list.
				/// </summary>
				public BreakoutAdd Choose(int weight, ICpuReturnShotFactory shotFactory)
				{
					var shotPatternFactory = new OneShotReturnPatternFactory(shotFactory, true);
					var weightedPatternFactory = new Weighted<ICpuReturnPatternFactory>(weight, shotPatternFactory);
					patternFactories.Add(weightedPatternFactory);
					return this;
				}

				public BreakoutAdd Choose(int weight, ICpuReturnPatternFactory patternFactory)
				{
					patternFactories.Add(patternFactory.Weighted(weight));
					return this;
				}
			}
		}

		/// <summary>
		/// Weighted return shots kept apart from ordinary returns and passed to the character as
		/// its killer returns.
		/// </summary>
		public class KillerReturnsBuilder
		{
			private readonly IList<Weighted<ICpuReturnShotFactory>> returnShots;

			public KillerReturnsBuilder()
			{
				returnShots = new List<Weighted<ICpuReturnShotFactory>>();
			}

			public KillerReturnsBuilder Add(int weight, ICpuReturnShotFactory shotFactory)
			{
				returnShots.Add(new Weighted<ICpuReturnShotFactory>(weight, shotFactory));
				return this;
			}

			public WeightedList<ICpuReturnShotFactory> Build()
			{
				return new WeightedList<ICpuReturnShotFactory>(returnShots);
			}
		}

		/// <summary>
		/// Weighted multi-shot return patterns, built straight into the character in Build.
		/// </summary>
		public class ReturnPatternsBuilder
		{
			private readonly IList<Weighted<ICpuReturnPatternFactory>> returnShots;

			public ReturnPatternsBuilder()
			{
				returnShots = new List<Weighted<ICpuReturnPatternFactory>>();
			}

			public ReturnPatternsBuilder Add(int weight, ICpuReturnPatternFactory shotFactory)
			{
				returnShots.Add(new Weighted<ICpuReturnPatternFactory>(weight, shotFactory));
				return this;
			}

			public WeightedList<ICpuReturnPatternFactory> Build()
			{
				return new WeightedList<ICpuReturnPatternFactory>(returnShots);
			}
		}

		/// <summary>
		/// The ordinary weighted return shots, the list passed as returns in Build.
		/// </summary>
		public class ReturnsBuilder
		{
			private readonly IList<Weighted<ICpuReturnShotFactory>> returnShots;

			public ReturnsBuilder()
			{
				returnShots = new List<Weighted<ICpuReturnShotFactory>>();
			}

			public ReturnsBuilder Add(int weight, ICpuReturnShotFactory shotFactory)
			{
				returnShots.Add(new Weighted<ICpuReturnShotFactory>(weight, shotFactory));
				return this;
			}

			public WeightedList<ICpuReturnShotFactory> Build()
			{
				return new WeightedList<ICpuReturnShotFactory>(returnShots);
			}
		}

		/// <summary>
		/// Weighted service shots; the list built from these is what Build passes to the character.
		/// </summary>
		public class ServiceBuilder
		{
			private readonly IList<Weighted<ICpuServiceShotFactory>> serviceShots;

			public ServiceBuilder()
			{
				serviceShots = new List<Weighted<ICpuServiceShotFactory>>();
			}

			public ServiceBuilder Add(int weight, ICpuServiceShotFactory shotFactory)
			{
				serviceShots.Add(new Weighted<ICpuServiceShotFactory>(weight, shotFactory));
				return this;
			}

			public WeightedList<ICpuServiceShotFactory> Build()
			{
				return new WeightedList<ICpuServiceShotFactory>(serviceShots);
			}
		}

		/// <summary>
		/// Weighted service patterns, passed to the character as servicePatterns.
		/// </summary>
		public class ServicePatternsBuilder
		{
			private readonly IList<Weighted<ICpuServicePatternFactory>> returnShots;

			public ServicePatternsBuilder()
			{
				returnShots = new List<Weighted<ICpuServicePatternFactory>>();
			}

			public ServicePatternsBuilder Add(int weight, ICpuServicePatternFactory shotFactory)
			{
				returnShots.Add(new Weighted<ICpuServicePatternFactory>(weight, shotFactory));
				return this;
			}

			public WeightedList<ICpuServicePatternFactory> Build()
			{
				return new WeightedList<ICpuServicePatternFactory>(returnShots);
			}
		}
	}
}
