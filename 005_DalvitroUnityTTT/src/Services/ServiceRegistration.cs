using System;

namespace Dalvitro.Unity.Services
{
	public class ServiceRegistration : IServiceRegistration
	{
		public ServiceRegistration(Type type, object instance)
		{
			Type = type;
			Instance = instance;
		}

		public object Instance { get; private set; }

		public Type Type { get; private set; }
	}
}
