using System;
using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A node of the scene, as the obfuscated views name it; its statics reach the service
    /// locator: EB sets it up, DB gets a service and CB is its resolver.
    /// </summary>
    public interface OD
    {
        static KD CB
        {
            get { return new Resolver(); }
        }

        static T DB<T>()
        {
            return SL.Get<T>();
        }

        static void EB(Func<JD> registrations)
        {
            SL.Initialise(registrations);
        }

        private sealed class Resolver : KD
        {
            public T CB<T>()
            {
                return SL.Resolver.Get<T>();
            }
        }
    }
}
