using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public delegate void SK(QD item, Vector3 point);
}
