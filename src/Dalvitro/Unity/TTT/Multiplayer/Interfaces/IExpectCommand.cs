/*
 * Fluent stages for waiting on an incoming message of type T. After Expect, RespondWith can name a
 * reply, but a time-out must follow. The chain then runs, or first adds a typed acknowledgement
 * handler that ends in Run.
 */
using Lanrimex.Core.Networking;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IExpectCommand_ExpectResponse<T> where T : IMessage
    {
        /// <summary>
        /// Naming a reply removes the option to skip it, and the next stage allows a time-out with
        /// an optional handler.
        /// </summary>
        IExpectCommand_RespondWithResponse<T> RespondWith(ICommand command);
        IExpectCommand_TimeOutResponse<T> TimeOutAfter(float seconds, Action timeOutHandler);
    }

    public interface IExpectCommand_RespondWithResponse<T> where T : IMessage
    {
        IExpectCommand_TimeOutResponse<T> TimeOutAfter(float seconds, Action timeOutHandler = null);
    }

    public interface IExpectCommand_TimeOutResponse<T> where T : IMessage
    {
        /// <summary>
        /// Adding the handler moves to a stage whose only call is Run.
        /// </summary>
        IExpectCommand_CallingResponse OnResponseAck(Action<T> ackHandler);
        void Run();
    }

    public interface IExpectCommand_CallingResponse
    {
        void Run();
    }
}
