/*
 * Gives a behaviour a lazily made instance: the first read of Instance calls CreateInstance, and
 * later reads reuse the result.
 */
using Dalvitro.Unity.Behaviours;

namespace Dalvitro.Unity.Widgets
{
    public abstract class DalvitroInstanceBehaviour<T> : DalvitroBehaviour where T : class, IInstance
    {
        private T instance;

        protected T Instance
        {
            get
            {
                // If CreateInstance returns null, it is called again on the next read.
                return instance ?? (instance = CreateInstance());
            }
        }

        protected abstract T CreateInstance();
    }
}
