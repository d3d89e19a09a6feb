/*
 * Exposes a settable Unity transform.
 */
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    public interface IHaveTransform
    {
        Transform Transform { get; set; }
    }
}
