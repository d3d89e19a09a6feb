/*
 * A behaviour that holds one disposable and disposes it while the behaviour is being destroyed; a
 * null Data is skipped.
 */
using System;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.Widgets
{
    public class InstanceBag : DalvitroBehaviour
    {
        public IDisposable Data { get; set; }

        protected override void OnDestroying()
        {
            base.OnDestroying();
            Data.DisposeIfNotNull();
        }
    }
}
