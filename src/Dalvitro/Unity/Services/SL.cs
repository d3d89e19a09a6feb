using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.Services
{
	/// <summary>
	/// Service locator: singletons are created once by Initialise, in the order they are
	/// registered, so a later registration can resolve an earlier one. Any other type is created
	/// on each request through the registrations, and is null when they do not know it.
	/// </summary>
	public static class SL
	{
		private static Locator locator;

		public static IResolver Resolver
		{
			get { return locator; }
		}

		public static void Initialise(Func<IRegisterServices> registrations)
		{
			locator = new Locator(registrations());
			foreach (var registration in locator.Registrations.RegisterSingletons(locator))
			{
				locator.Singletons[registration.Type] = registration.Instance;
			}
		}

		public static T Get<T>()
		{
			return locator.Get<T>();
		}

		private class Locator : IResolver
		{
			public readonly IRegisterServices Registrations;
			public readonly Dictionary<Type, object> Singletons = new Dictionary<Type, object>();

			public Locator(IRegisterServices registrations)
			{
				Registrations = registrations;
			}

			public T Get<T>()
			{
				object instance;
				if (!Singletons.TryGetValue(typeof(T), out instance))
				{
					instance = Registrations.CreateInstance(typeof(T), this);
				}
				return (T)instance;
			}
		}
	}
}
