/*
 * Fluent builder: every method except Run returns an IChain, so stages can be added in one
 * expression. Run returns a ChainToken, a flag that records a cancellation request.
 */
using System;
using System.Collections;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A chain of stages run one after another; Run starts it.
    /// </summary>
    public interface IChain
    {
        IChain Call(Func<IEnumerator> routine);

        IChain Call(Func<Action, IEnumerator> routine);

        IChain Join(Action action, Action<Action> stage);

        IChain Join(Action<Action> stage, Action action);

        /// <summary>
        /// Takes any number of stages in one call, as a params array.
        /// </summary>
        IChain Join(params Action<Action>[] parallel);

        /// <summary>
        /// The callback is optional and defaults to null.
        /// </summary>
        ChainToken Run(Action callback = null);

        IChain Then(Action<Action> stage);

        IChain Then(Action<Action, Action> stage);

        IChain Then(Action action);

        IChain Wait(float delay);

        IChain WaitForNextUpdate();

        IChain With(Action action);

        IChain With(Action<Action> stage);

        IChain With(Action<Action, Action> stage);
    }
}
