/*
 * Fluent builder for a chain of steps. Each Then, Join, Call or Wait adds a step and returns a
 * stage, so calls can be chained. Run starts the chain, takes an optional abort callback and
 * returns a token.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.Chains
{
    [PublicAPI]
    public interface IPipelineStage2
    {
        IPipelineStage2 Call(Func<IEnumerator> action);

        IPipelineStage2 Call(Func<Action, IEnumerator> action);

        IPipelineStage2 Join(Action a1, Action<Action> a2);

        IPipelineStage2 Join(Action<Action> a1, Action a2);

        IPipelineStage2 Join(params Action<Action>[] joins);

        PipelineToken Run(Action onAbort = null);

        IPipelineStage2 Then(Action<Action, Action> action);

        IPipelineStage2 Then(Action<Action> action);

        IPipelineStage2 Then(Action action);

        IPipelineStage2 Wait(float t);
    }
}
