/*
 * Exposes the Unity game object behind an object.
 */
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    public interface IHaveGameObject
    {
        GameObject GameObject { get; }
    }
}
