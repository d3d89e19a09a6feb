/*
 * Supplies services to a resolver by creating instances for a given type and returning the
 * registered singletons.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.Services
{

	public interface IRegisterServices
	{
		object CreateInstance(Type t, IResolver resolver);
		IEnumerable<IServiceRegistration> RegisterSingletons(IResolver resolver);
	}
}
