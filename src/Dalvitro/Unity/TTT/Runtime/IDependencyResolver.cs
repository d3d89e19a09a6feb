/*
 * Contracts for resolving an instance by Type within a resolution context, listing
 * type-to-instance bindings, and typed lookups from the context.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IDependencyResolver
	{
		IEnumerable<IBinding> GetBindings( IResolutionContext context );

		object Resolve( Type type, IResolutionContext context );
	}

	public interface IResolutionContext
	{
		A Get<A>();
	}

	public interface IBinding
	{
		object Instance { get; }

		Type Type { get; }
	}
}
