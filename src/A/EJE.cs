/*
 * Exposes the world position of the base object's AB.LL as NB and the base EB flag as OB.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
    public sealed class EJE : VWB
    {
        public EJE(IJD.GJD a) : base(a)
        {
        }

        public Vector3 NB
        {
            get
            {
                return AB.LL.transform.position;
            }
        }

        public bool OB { get { return EB; } }
    }
}
