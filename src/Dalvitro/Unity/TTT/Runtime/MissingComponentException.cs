/*
 * Exception whose message names the instance and the missing component type A.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class MissingComponentException<A> : ApplicationException
	{
		public MissingComponentException( string prefabName )
			: base( Strings.Format( "The instance named [{0}] had no component of type [{1}].", prefabName, TypeNames.Of( typeof( A ) ) ) )
		{
		}
	}
}
