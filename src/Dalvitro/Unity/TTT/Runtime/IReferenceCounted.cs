/*
 * Contracts for reference-counted resources, for scopes that collect disposables or dispose
 * actions, and for objects that report whether they are disposed.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IReferenceCounted<A>
	{
		bool IsDisposed { get; }

		bool IsValid { get; }

		A GrabReference();

		void ReleaseReference();
	}

	public interface IDisposalScope
	{
		void Add( IDisposable disposable );

		void Add( Action onDispose );
	}

	public interface IDisposableObject : IDisposable
	{
		bool IsDisposed { get; }
	}
}
