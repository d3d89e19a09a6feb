/*
 * Holds a service Type together with the instance registered for it.
 */
using System;
using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.Services
{
  public struct ServiceRegistration : IServiceRegistration
  {
    public ServiceRegistration(Type type, object instance)
    {
      // Assigning default first lets the constructor use the auto-property setters, which C#
      // requires before a struct is fully assigned.
      this = default(ServiceRegistration);
      Type = type;
      Instance = instance;
    }

    public object Instance { get; private set; }
    public Type Type { get; private set; }
  }
}
