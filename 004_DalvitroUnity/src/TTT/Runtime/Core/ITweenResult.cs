using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime.Core
{
    /// <summary>
    /// What an iTween call works on: the game object and its position, world and local.
    /// </summary>
    public interface ITweenResult
    {
        GameObject gameObject { get; }

        bool isActive { get; }

        Vector3 LocalPosition { get; set; }

        float LocalX { get; set; }

        float LocalY { get; set; }

        float LocalZ { get; set; }

        Vector3 Position { get; set; }

        float X { get; set; }

        float Y { get; set; }

        float Z { get; set; }
    }
}
