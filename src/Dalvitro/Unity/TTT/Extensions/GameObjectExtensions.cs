/*
 * Tells whether a GameObject sits on either of the two ball layers, Ball or P1Ball.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Extensions
{
    public static class GameObjectExtensions
    {
        public static bool IsBall(this GameObject go)
        {
            return go.layer == (int)Layers.Ball || go.layer == (int)Layers.P1Ball;
        }
    }
}
