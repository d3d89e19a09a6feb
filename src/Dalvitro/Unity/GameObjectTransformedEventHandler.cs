/*
 * Callback that receives a game object with its transform values before and after a change.
 */
using UnityEngine;

namespace Dalvitro.Unity
{
    public delegate void GameObjectTransformedEventHandler(GameObject go, MTransform previous, MTransform current);
}
