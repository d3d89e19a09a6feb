/*
 * Disposable CUE subclass whose IB runs the given action straight away.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A {
	public sealed class FUE : CUE, IDisposable {
		public FUE() {}

		public void Dispose() {}

		public void IB(Action action){action();}
	}
}
