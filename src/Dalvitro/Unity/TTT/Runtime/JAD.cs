/*
 * Declares a sealed class deriving from HAD and implementing JL, with only an empty public
 * constructor.
 */
#region

using UnityEngine;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JAD : HAD, JL
    {
        public JAD()
        {
        }
    }
}
