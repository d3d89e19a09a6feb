using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Lazily created single shared record of player state flags and position; the private
    /// constructor keeps every caller on the one instance from Instance.
    /// </summary>
    public sealed class FakePointerInput : IPointerInput
    {
         private static FakePointerInput instance;

        private bool firstFlag;
        private bool secondFlag;
        private bool thirdFlag;
        private bool fourthFlag;
        private bool fifthFlag;
        private Vector3 position;

        private FakePointerInput() { }

        /// <summary>
        /// Not guarded by a lock, so first use from two threads at once could create two instances.
        /// </summary>
        public static FakePointerInput Instance => instance ?? (instance = new FakePointerInput());

        public bool Detected { get { return firstFlag; } private set { firstFlag = value; } }

        public bool Released { get { return secondFlag; } private set { secondFlag = value; } }

        public bool SecondaryDetected { get { return thirdFlag; } private set { thirdFlag = value; } }

        public bool SecondarySustained { get { return fourthFlag; } private set { fourthFlag = value; } }

        public bool Sustained { get { return fifthFlag; } private set { fifthFlag = value; } }

        public Vector3 Vector { get { return position; } private set { position = value; } }

        /// <summary>
        /// Sets Detected and Sustained, clears Released and stores the position;
        /// SecondaryDetected and SecondarySustained are left as they were.
        /// </summary>
        public void BeginInput( Vector3 position )
        {
            Detected = true;
            Sustained = true;
            Released = false;
            Vector = position;
        }

        /// <summary>
        /// Clears Detected and Sustained, sets Released and stores the position;
        /// SecondaryDetected and SecondarySustained are left as they were.
        /// </summary>
        public void EndInput( Vector3 position )
        {
            Detected = false;
            Sustained = false;
            Released = true;
            Vector = position;
        }

        /// <summary>
        /// Clears Detected and Released, sets Sustained and stores the position;
        /// SecondaryDetected and SecondarySustained are left as they were.
        /// </summary>
        public void Sustain( Vector3 position )
        {
            Detected = false;
            Sustained = true;
            Released = false;
            Vector = position;
        }
    }
}
