/*
 * An IDisposable whose construction and disposal do nothing.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class Defaultly : IDisposable
	{
		public Defaultly()
		{
		}

		public void Dispose()
		{
		}
	}
}
