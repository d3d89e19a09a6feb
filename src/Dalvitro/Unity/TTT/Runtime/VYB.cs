/*
 * Bundles a primary and a secondary font handle with a texture under one use counter. Retaining or
 * releasing the bundle does the same to the counter and to each of the three parts.
 */
using Dalvitro.Unity.TTT.DTO;
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VYB : IRetainable<VYB>
    {
        private readonly UseCounter state;
        public VYB(IFontHandle primary, IFontHandle secondary, IRefCountedTexture texture)
        {
            MC = primary;
            LC = secondary;
            NC = texture;
            state = new UseCounter();
        }

        public IFontHandle LC { get; private set; }

        public IFontHandle MC { get; private set; }

        public IRefCountedTexture NC { get; private set; }

        public bool IsUnloaded => state.IsUnloaded;

        public bool StillLoaded => !IsUnloaded;

        public void Release()
        {
            // Release and Retain both update the counter first and then MC, NC and LC in the same
            // order. Retain returns this so calls can be chained.
            state.Release();
            MC.Release();
            NC.Release();
            LC.Release();
        }

        public VYB Retain()
        {
            state.Retain();
            MC.Retain();
            NC.Retain();
            LC.Retain();
            return this;
        }
    }
}
