using System;

namespace A
{
    public sealed class OBF : IDisposable
    {
        public OBF()
        {
        }
        public void Dispose()
        {
        }
    }
}
