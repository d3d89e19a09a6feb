/*
 * Overrides GJ to return the screen rectangle that the guiText component occupies.
 */
#region

using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    // ReSharper disable once InconsistentNaming
    public sealed class WI : VI
    {
        protected override Rect GJ()
        {
            return guiText.GetScreenRect();
        }
    }
}
