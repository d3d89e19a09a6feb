/*
 * Chains callback-driven stages into a sequence: each stage is stored as an Action<Action> that
 * gets a continuation, and calling that continuation starts the next stage. Builder methods append
 * stages and return the same pipeline, Start creates a fresh pipeline holding the first stage, and
 * Run begins at stage zero. The PipelineToken created by Run is checked between stages; once it is
 * cancelled, later stages are skipped and the abort callback runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using UnityEngine;
using ChainWait = Dalvitro.Unity.Chains.Wait;

namespace Dalvitro.Unity.Chains
{
	/// <summary>
	/// Cancel and Dispose only set the flag; the pipeline reads it before each stage, so a stage
	/// already running is not interrupted.
	/// </summary>
	public class PipelineToken : IDisposable
	{
		public bool IsCancelled { get; private set; }

		public void Cancel()
		{
			Dispose();
		}

		public void Dispose()
		{
			IsCancelled = true;
		}
	}
	
	public class Pipeline : IPipelineStage2
	{
		private List<Action<Action>> actions;
		private PipelineToken token;
		private Action onAbort;

		public Pipeline()
		{
			actions = new List<Action<Action>>();
		}

		public IPipelineStage2 Call(Func<IEnumerator> action)
		{
			actions.Add(oc =>
			{
				// The enumerator is handed off and the next stage starts at once, without waiting
				// for it.
				action().Asynchronously();
				oc();
			});
			return this;
		}

		public IPipelineStage2 Call(Func<Action, IEnumerator> action)
		{
			// Here the enumerator gets the continuation and decides when the next stage starts.
			actions.Add(oc => action(oc).Asynchronously());
			return this;
		}
		
		public IPipelineStage2 Join(Action a1, Action<Action> a2)
		{
			return Join(oc =>
			{
				a1();
				oc();
			}, a2);

		}
		public IPipelineStage2 Join(Action<Action> a1, Action a2)
		{
			return Join(a1, oc =>
			{
				a2();
				oc();
			});
		}

		public IPipelineStage2 Join(params Action<Action>[] joins)
		{
			Action<Action> join = oc =>
			{
				// The counter is created per run of this stage. With three joins, the third
				// proceed call starts the next stage; with no joins it never starts.
				int c = 0;
				Action proceed = () =>
				{
					if (++c == joins.Length)
					{
						oc();
					}
				};

				foreach (Action<Action> action in joins)
				{
					action(proceed);
				}
			};
			actions.Add(join);
			return this;
		}

		public PipelineToken Run(Action onAbort = null)
		{
			this.onAbort = onAbort;
			token = new PipelineToken();
			Run(0);
			return token;
		}

		public IPipelineStage2 Then(Action<Action> action)
		{
			actions.Add(action);
			return this;
		}

		public IPipelineStage2 Then(Action<Action, Action> action)
		{
			// The second callback cancels the shared token and then continues, so Run skips the
			// remaining stages and calls onAbort.
			actions.Add(oc => action(oc, () =>
			{
				token.Cancel();
				oc();
			}));
			return this;
		}

		public IPipelineStage2 Then(Action action)
		{
			actions.Add(oc =>
			{
				action.InvokeIfNotNull();
				oc();
			});
			return this;
		}

		public IPipelineStage2 Wait(float t)
		{
			// Durations roughly equal to zero add no stage.
			if (t.RoughlyEquals(0f, 5))
			{
				return this;
			}
			actions.Add(oc => ChainWait.For(t).Then(oc));
			return this;
		}

		public IPipelineStage2 WaitForNextUpdate()
		{
			actions.Add(ChainWait.ForNextUpdate);
			return this;
		}

		public IPipelineStage2 With(Action action)
		{
			actions.Add(oc =>
			{
				action();
				oc();
			});
			return this;
		}

		public IPipelineStage2 With(Action<Action> action)
		{
			actions.Add(action);
			return this;
		}

		public IPipelineStage2 With(Action<Action, Action> action)
		{
			return Then(action);
		}

		private void Run(int i)
		{
			// Finishing or cancelling clears and nulls the stage list, so a pipeline runs once. A
			// stage that never calls its continuation leaves the run hanging with no abort
			// callback.
			if (i >= actions.Count || token.IsCancelled)
			{
				actions.Clear();
				actions = null;
				if (token.IsCancelled)
				{
					onAbort.InvokeIfNotNull();
				}
				return;
			}
			Action onStageComplete = () => Run(++i);
			actions[i].Invoke(onStageComplete);
		}
	}

	public static class Start
	{
		[PublicAPI]
		public static IPipelineStage2 Call(Func<IEnumerator> action)
		{
			return new Pipeline().Call(action);
		}

		[PublicAPI]
		public static IPipelineStage2 Call(Func<Action, IEnumerator> action)
		{
			return new Pipeline().Call(action);
		}
		
		[PublicAPI]
		public static IPipelineStage2 Join(Action a1, Action<Action> a2)
		{
			return new Pipeline().Join(a1, a2);
		}

		[PublicAPI]
		public static IPipelineStage2 Join(Action<Action> a1, Action a2)
		{
			return new Pipeline().Join(a1, a2);
		}

		[PublicAPI]
		public static IPipelineStage2 Join(params Action<Action>[] joins)
		{
			return new Pipeline().Join(joins);
		}

		[PublicAPI]
		public static IPipelineStage2 Wait(float t)
		{
			return new Pipeline().Wait(t);
		}

		[PublicAPI]
		public static IPipelineStage2 WaitForNextUpdate()
		{
			return new Pipeline().WaitForNextUpdate();
		}

		[PublicAPI]
		public static IPipelineStage2 With(Action<Action, Action> action)
		{
			return new Pipeline().With(action);
		}

		[PublicAPI]
		public static IPipelineStage2 With(Action<Action> action)
		{
			return new Pipeline().With(action);
		}

		[PublicAPI]
		public static IPipelineStage2 With(Action action)
		{
			return new Pipeline().With(action);
		}
	}
}
