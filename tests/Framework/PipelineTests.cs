/*
 * Tests of the chain builder. Steps run in order, and a step that is handed a continuation holds
 * back the rest until it calls it. Abort and cancellation run the handler passed to Run and skip
 * the remaining steps, joins wait for every branch, and waits count game time on the player loop.
 * The steps list is an instance field, and xUnit makes a new test class instance for each test, so
 * each test starts with it empty.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using Xunit;
using Chain = Dalvitro.Unity.Chains.Start;

namespace Tests.Framework
{
	public class PipelineTests
	{
		private readonly List<string> steps = new List<string>();

		[Fact]
		public void StepsRunInOrderAndAnAbortSkipsTheRestAndCallsOnAbort()
		{
			Chain.With(() => steps.Add("a"))
				.Then(next => { steps.Add("b"); next(); })
				.Then(() => steps.Add("c"))
				.Run(() => steps.Add("aborted"));
			Assert.Equal(new[] { "a", "b", "c" }, steps);

			steps.Clear();
			// This step takes both callbacks and calls abort, so "c" never runs and the handler
			// passed to Run does.
			Chain.With(() => steps.Add("a"))
				.Then((next, abort) => abort())
				.Then(() => steps.Add("c"))
				.Run(() => steps.Add("aborted"));
			Assert.Equal(new[] { "a", "aborted" }, steps);
		}

		[Fact]
		public void AStepHoldsTheRestUntilItContinuesAndACancelledTokenStopsThere()
		{
			Action first = null, second = null, held = null;
			// The joined step must not run until both branches have called their continuation;
			// after only the first one, the list is still empty.
			Chain.Join(next => first = next, next => second = next)
				.Then(next => { steps.Add("joined"); held = next; })
				.Then(() => steps.Add("last"))
				.Run(() => steps.Add("aborted"));
			first();
			Assert.Empty(steps);
			second();
			Assert.Equal(new[] { "joined" }, steps);

			held();
			Assert.Equal(new[] { "joined", "last" }, steps);

			steps.Clear();
			// Run returns a token. Cancelling it while a step is held means the held continuation,
			// once called, runs the abort handler instead of "last".
			var token = Chain.With(next => held = next).Then(() => steps.Add("last")).Run(() => steps.Add("aborted"));
			token.Cancel();
			held();
			Assert.Equal(new[] { "aborted" }, steps);
		}

		[Fact]
		public void AJoinOfAStepAndAPlainActionRunsTheActionBeforeTheNextStep()
		{
			Chain.Join(next => next(), () => steps.Add("action"))
				.Then(() => steps.Add("next"))
				.Run();
			Assert.Equal(new[] { "action", "next" }, steps);
		}

		[Fact]
		public void AWaitHoldsTheNextStepUntilItsTimeHasPassedOnThePlayerLoop()
		{
			// Wait needs an async executor with a coroutine runner, so the test installs one on a
			// new behaviour and, in the finally block, puts back any executor that was there
			// before.
			var before = AsyncExec.Instance;
			var host = new GameObject("Chain").AddComponent<MonoBehaviour>();
			AsyncExec.CreateInstance(host.StartCoroutine);
			try
			{
				Chain.With(() => steps.Add("a")).Wait(0.5f).Then(() => steps.Add("b")).Run();
				// Four frames of 0.1 s come to 0.4 s, short of the 0.5 s wait, so only "a" has
				// run; after six frames, 0.6 s, "b" has run too.
				for (int frame = 0; frame < 4; frame++)
				{
					PlayerLoop.RunFrame(0.1f);
				}
				Assert.Equal(new[] { "a" }, steps);
				PlayerLoop.RunFrame(0.1f);
				PlayerLoop.RunFrame(0.1f);
				Assert.Equal(new[] { "a", "b" }, steps);

				steps.Clear();
				// A zero delay runs its first step at once, while the step after the 0.1 s wait
				// must come only as frames pass.
				Delay.For(0f).Then(() => steps.Add("now")).WaitFor(0.1f).Then(() => steps.Add("later"));
				Assert.Equal(new[] { "now" }, steps);
				Context.Eventing.OnUpdate();
				PlayerLoop.RunFrame(0.1f);
				PlayerLoop.RunFrame(0.1f);
				Assert.Equal(new[] { "now", "later" }, steps);
			}
			finally
			{
				UnityEngine.Object.Destroy(host.gameObject);
				if (before != null)
				{
					AsyncExec.CreateInstance(before.Run);
				}
			}
		}
	}
}
