/*
 * Fluent stages for sending a command. A plain command moves on to ExpectResponse with a typed
 * handler. An acknowledged command goes to OnAcknowledged or straight to TimeOutAfter. Run sits
 * only on the time-out stage, so every chain must set a time-out before it can run.
 */
using Lanrimex.Core.Networking;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IExecuteCommand_ExecuteResponse
    {
        IExecutecommand_ExpectResponse ExpectResponse<T>(Action<T> responseHandler) where T : IMessage;
    }

    public interface IExecuteCommand_ExecuteAcknowledgeResponse
    {
        IExecutecommand_ExpectResponse OnAcknowledged(Action onSuccess);
        /// <summary>
        /// Here the time-out handler is required, unlike the TimeOutAfter reached after a response
        /// or acknowledgement.
        /// </summary>
        IExecuteCommand_TimeOutResponse TimeOutAfter(float seconds,
                                                     Action timeOutHandler);
    }

    public interface IExecuteCommand_TimeOutResponse
    {
        void Run();
    }

    public interface IExecutecommand_ExpectResponse
    {
        IExecuteCommand_TimeOutResponse TimeOutAfter(float seconds,
                                                     Action timeOutHandler = null);
    }
}
