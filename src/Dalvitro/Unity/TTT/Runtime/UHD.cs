/*
 * Declares an empty sealed UHD class deriving NZC, implementing JL.
 */
using Lanrimex.Unity.Core;
using Lanrimex.Unity.Core.Json;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UHD : NZC, JL
    {
        public UHD() {
        }
    }
}
