using Dalvitro.Unity.Behaviours.Listeners;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A GUI click listener whose screen rectangle comes from GJ.
    /// </summary>
    public abstract class VI : GuiClickListener
    {
        protected abstract Rect GJ();

        protected sealed override Rect GetBoundingRect()
        {
            return GJ();
        }
    }
}
