/*
 * An Android safe-area factory that takes all of its behaviour from the core SafeAreaFactory.
 */
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Android
{
    public class SafeAreaFactory : Lanrimex.Unity.Core.SafeAreaFactory
    {
    }
}
