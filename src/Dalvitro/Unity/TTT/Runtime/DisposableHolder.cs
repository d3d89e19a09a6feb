/*
 * A behaviour that disposes its held IDisposable in OnDestroying, after the base hook has run, so
 * the object's lifetime follows the component's.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class DisposableHolder : BaseBehaviour
	{
		private IDisposable _Disposable;

		public IDisposable Disposable
		{
			get { return this._Disposable; }
			set { this._Disposable = value; }
		}

		protected override void OnDestroying()
		{
			base.OnDestroying();
			Disposables.DisposeIfNotNull( Disposable );
		}
	}
}
