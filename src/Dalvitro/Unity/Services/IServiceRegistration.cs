/*
 * Pairs a registered service instance with the type it is registered under.
 */
using System;

namespace Dalvitro.Unity.Services
{
	public interface IServiceRegistration
	{
		object Instance { get; }
		Type Type { get; }
	}
}
