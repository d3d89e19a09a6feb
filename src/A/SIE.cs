/*
 * An empty RIE and IDisposable implementation; Dispose and FB do nothing.
 */
using System;
namespace A
{
    public sealed class SIE : RIE, IDisposable
    {
        public SIE()
        {
        }
        public void Dispose()
        {
        }
        public void FB()
        {
        }
    }
}
