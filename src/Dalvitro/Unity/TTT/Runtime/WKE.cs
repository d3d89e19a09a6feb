using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Represents a game session data handler.
    /// </summary>
    public abstract class WKE
    {
        /// <summary>
        /// The service handling the ending state of a game session.
        /// </summary>
        protected readonly SPE AB;
        /// <summary>
        /// The service that helps produce the output state of a game session.
        /// </summary>
        protected readonly ROE BB;
        /// <summary>
        /// Initializes a new instance of the <see cref="WKE"/> class.
        /// </summary>
        /// <param name="updater">The game session data updater.</param>
        /// <param name="endingService">The service handling the ending state of a game session.</param>
        protected WKE(ROE updater, SPE endingService)
        {
            BB = updater;
            AB = endingService;
        }
        /// <summary>
        /// Triggers the completion event for the activated processor.
        /// </summary>
        public void IB()
        {
            DB();
        }
        /// <summary>
        /// Triggers the termination event for the activated processor.
        /// </summary>
        public void JB()
        {
            EB();
        }
        /// <summary>
        /// Starts the processing of the game session data.
        /// </summary>
        protected void KB()
        {
            // Starting twice has no extra effect; the flag is set once.
            if (AB.DB)
            {
                return;
            }
            AB.DB = true;
        }
        /// <summary>
        /// Stops the processing of the game session data.
        /// </summary>
        protected void LB()
        {
            AB.DB = false;
        }
        /// <summary>
        /// Act on the completion of a game session.
        /// </summary>
        protected virtual void DB()
        {
        }
        /// <summary>
        /// Act on the termination of a game session.
        /// </summary>
        protected virtual void EB()
        {
        }
        /// <summary>
        /// Processes an updated state of a session.
        /// </summary>
        /// <param name="state">The updated state of the session.</param>
        public virtual void FB(OSE state)
        {
        }
        /// <summary>
        /// Handles the life cycle event.
        /// </summary>
        public virtual void GB()
        {
        }
        /// <summary>
        /// Handles the device reconnection request.
        /// </summary>
        public virtual void HB()
        {
        }
        /// <summary>
        /// Cancels the processing of the game session data.
        /// </summary>
        public void MB()
        {
            // Cancels only while processing; it hands the updater the last applied state number.
            if (!AB.DB)
            {
                return;
            }
            BB.NB(AB.EB);
        }
    }
}
