/*
 * Holds the session and the two player slots used by the lobby screen. The constructor creates a
 * fresh NKF session and builds the first player from the given KX through BZB.IB. The second
 * player stays null until GB is called, and each call replaces it. Dispose disposes only the
 * session.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT.Multiplayer;

    //=====================================================================================================================
    public sealed class OPD : System.IDisposable
    {
        //=================================================================================================================
        private NKF session;
        private BZB firstPlayer;
        private BZB secondPlayer;

        //=================================================================================================================
        public OPD(KX a)
        {
            DB = new NKF();

            EB = BZB.IB(a);
        }

        //=================================================================================================================
        public NKF DB { get => session; private set => session = value; }

        public BZB EB { get => firstPlayer; private set => firstPlayer = value; }

        public BZB FB { get => secondPlayer; private set => secondPlayer = value; }

        /// <summary>
        /// Overwrites any earlier second player, so it can be called more than once.
        /// </summary>
        public void GB(KX a) => FB = BZB.IB(a);

        public void Dispose() => DB.Dispose();
    }
    //=====================================================================================================================
}
