using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Lazily created single shared record of player state flags and position; the private
    /// constructor keeps every caller on the one instance from NB.
    /// </summary>
    public sealed class TB : SB
    {
         private static TB instance;

        private bool firstFlag;
        private bool secondFlag;
        private bool thirdFlag;
        private bool fourthFlag;
        private bool fifthFlag;
        private Vector3 position;

        private TB() { }

        /// <summary>
        /// Not guarded by a lock, so first use from two threads at once could create two instances.
        /// </summary>
        public static TB NB => instance ?? (instance = new TB());

        public bool IB { get { return firstFlag; } private set { firstFlag = value; } }

        public bool KB { get { return secondFlag; } private set { secondFlag = value; } }

        public bool LB { get { return thirdFlag; } private set { thirdFlag = value; } }

        public bool MB { get { return fourthFlag; } private set { fourthFlag = value; } }

        public bool JB { get { return fifthFlag; } private set { fifthFlag = value; } }

        public Vector3 HB { get { return position; } private set { position = value; } }

        /// <summary>
        /// Sets IB and JB, clears KB and stores the position; LB and MB are left as they were.
        /// </summary>
        public void OB( Vector3 position )
        {
            IB = true;
            JB = true;
            KB = false;
            HB = position;
        }

        /// <summary>
        /// Clears IB and JB, sets KB and stores the position; LB and MB are left as they were.
        /// </summary>
        public void PB( Vector3 position )
        {
            IB = false;
            JB = false;
            KB = true;
            HB = position;
        }

        /// <summary>
        /// Clears IB and KB, sets JB and stores the position; LB and MB are left as they were.
        /// </summary>
        public void QB( Vector3 position )
        {
            IB = false;
            JB = true;
            KB = false;
            HB = position;
        }
    }
}
