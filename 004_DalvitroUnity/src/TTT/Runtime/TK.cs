using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public delegate void TK(GameObject go, BL previous, BL current);
}
