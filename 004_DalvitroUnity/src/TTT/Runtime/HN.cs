using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface HN
    {
        QD BB(Vector3? position = null, Quaternion? rotation = null, float? lifeTime = null, WJ layer = null, string name = null, QD parent = null, Vector3? scale = null, bool instantiateComponent = false);
    }
}
