/*
 * Accepts disposable objects or plain actions for later disposal.
 */
using System;

namespace Dalvitro.Unity
{
    public interface IDisposer
	{
        void Add(IDisposable disposable);
        void Add(Action action);
	}
}
