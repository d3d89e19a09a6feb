namespace Dalvitro.Unity.TTT.Runtime
{
    /// Common implementation for both player types
    public class IX : HX, YW
    {
        /// Core information about the player for this match
        private readonly UW playerInfo;

        /// Backing field for <see cref="GB"/>
        private byte luckProp;

        /// Collection of card data
        private ZW mpMedalsProp;

        /// Layout and value info for the players points
        private UX pPointsProp;

        /// Backing field for <see cref="RB"/>
        private byte remainingMedalsForPlayerProp;

        private NAB roundWinnerProp;

        /// <summary>
        /// Initializes a new instance of the <see cref="IX" /> class.
        /// </summary>
        /// <param name="player">Base player information for this match</param>
        /// <param name="points">Layout states</param>
        /// <param name="medals">Medal data container</param>
        /// <param name="remainingMedals">Remaining medals</param>
        /// <param name="luck">Luck that affected this player</param>
        protected IX(UW player, UX points, OX medals, byte remainingMedals, byte luck)
        {
            playerInfo = player;
            // The medal container receives this instance during construction, before the other
            // fields are assigned; they are still default at that point.
            medals.ZB(this);
            GB = luck;
            QB = points;
            MB = medals;
            RB = remainingMedals;
            // Every player starts in round state NAB.AB.
            OB = NAB.AB;
        }

        /// <inheritdoc />
        public byte GB
        {
            get { return luckProp; }
            private set { luckProp = value; }
        }

        /// <inheritdoc />
        public ushort HB
        {
            get { return playerInfo.NB; }
        }

        /// <inheritdoc />
        public bool PB
        {
            // This stays true while any medals remain.
            get { return RB > 0; }
        }

        /// <inheritdoc />
        public string IB
        {
            get { return playerInfo.OB; }
        }

        /// <inheritdoc />
        public LAB JB
        {
            get { return playerInfo.PB; }
        }

        /// <inheritdoc />
        public uint KB
        {
            get { return playerInfo.QB; }
            // Writing here updates the shared player data directly, which is how match earnings
            // persist.
            set { playerInfo.QB = value; }
        }

        /// <inheritdoc />
        public uint LB
        {
            get { return playerInfo.RB; }
        }

        /// <inheritdoc />
        public ZW MB
        {
            get { return mpMedalsProp; }
            private set { mpMedalsProp = value; }
        }

        /// <inheritdoc />
        public UX QB
        {
            get { return pPointsProp; }
            private set { pPointsProp = value; }
        }

        /// <inheritdoc />
        public ushort NB
        {
            get { return playerInfo.SB; }
            set { playerInfo.SB = value; }
        }

        /// <inheritdoc />
        public byte RB
        {
            get { return remainingMedalsForPlayerProp; }
            private set { remainingMedalsForPlayerProp = value; }
        }

        /// <inheritdoc />
        public NAB OB
        {
            get { return roundWinnerProp; }
            protected set { roundWinnerProp = value; }
        }

        /// <summary>
        /// Use a medal
        /// </summary>
        public void SB()
        {
            // The count is clamped at zero, so using a medal with none left keeps it at zero.
            RB = (byte)GK.FB(RB - 1, 0);
        }
    }
}
