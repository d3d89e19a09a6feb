/*
 * Implements HDC and IDisposable with empty bodies, so every call, Dispose included, does nothing.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class IDC : HDC, IDisposable
	{
		public void Dispose()
		{
		}

		public void FB()
		{
		}

		public void GB( NCC a )
		{
		}

		public void HB()
		{
		}

		public void IB()
		{
		}

		public void EB()
		{
		}

		public void JB()
		{
		}
	}
}
