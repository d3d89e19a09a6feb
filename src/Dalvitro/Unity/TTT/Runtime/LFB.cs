/*
 * Gauge with a private float that IB exposes through a private setter. JB and KB each return 0f,
 * and nothing in this class writes the field.
 */
using UnityEngine;
using UnityEngine.UI;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// 게이지.
    /// </summary>
    public sealed class LFB : KFB
    {
        private float gauge;

        /// <summary>
        /// 새 게이지 객체를 만든다.
        /// </summary>
        public LFB()
        {
        }

        public float JB(float seconds)
        {
            return 0f;
        }

        public float KB()
        {
            return 0f;
        }

        public float IB
        {
            get { return gauge; }
            private set { gauge = value; }
        }
    }
}
