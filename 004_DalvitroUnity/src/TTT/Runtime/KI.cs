using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An empty overlay node that only holds and positions children; its size is the one given.
    /// </summary>
    public class KI : SD, TD
    {
        public KI(string name, YK? size = null, QG? position = null, QD parent = null, WJ layer = null, float zOrder = 0f)
        {
            LL = new GameObject(name);
            QG at = position ?? QG.HB;
            UM = size ?? new YK(0f, 0f);
            PL = layer ?? TTT.Runtime.BM.FB;
            UL = parent;
            QL = new Vector3(at.BB, at.CB, zOrder);
        }

        public YK UM { get; set; }

        public float VM
        {
            get { return GM; }
            set { GM = value; }
        }

        protected override void RM()
        {
            QM();
            base.RM();
        }
    }
}
