namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.States
{
    using System;

    /// <summary>
    /// First state; it waits for the bonus animation to end before acting on the network status.
    /// </summary>
    public class DisplayingBonuses : MatchResultsState
    {
        private Action onDisplayed;
        
        public DisplayingBonuses(MatchResultsContext c) : base(c)
        {
        }
        

        /// <summary>
        /// onDisplayed is set in Enter, so this must not be called before Enter runs.
        /// </summary>
        public override void BonusesDisplayed()
        {
            onDisplayed();
        }

        public override void Enter()
        {
            // Timeout given to the network in milliseconds, here 15 seconds.
            network.EnableConnectionTimeOut(15000);
            
            if (network.IsConnected)
            {
                // This action is called after displaying the D.B. So there's always
                // a little delay if we're still connected.
                
                onDisplayed = () => TransitionTo(new BonusesDisplayed(c));
            }
            else
            {
                onDisplayed = () => TransitionTo(new Disconnected(c));
            }
        }

        public override void NetworkFailed()
        {
            // This action is called after displaying the D.B. So there will
            // be a little delay to let them see the result.
            
            onDisplayed = () => TransitionTo(new NetworkFailed(c, new Disconnected(c)));
        }
    }
}
