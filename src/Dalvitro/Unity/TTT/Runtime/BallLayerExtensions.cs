/*
 * Tells whether a GameObject sits on either of the two ball layers by comparing its layer with
 * NodeLayer.EB of each.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class BallLayerExtensions
    {
        public static bool IsBall(
            this GameObject aGameObject
        )
        {
            var m = aGameObject.layer;
            return m == NodeLayer.EB(GameLayers.Ball) || m == NodeLayer.EB(GameLayers.P1Ball);
        }
    }
}
