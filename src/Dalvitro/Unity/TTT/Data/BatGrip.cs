namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// Describes the method of gripping a bat. This affects movement and stroke styles
    /// when hitting forward and backhand.
    /// </summary>
    public enum BatGrip
    {
        /// <summary>
        /// Normal method of using a bat. When hitting forwards, Western grip users
        /// tend to angle their bat choppingly to plough through back-spin on the ball.
        /// The reverse is tend to be done for top-spin unless the latter is low and near.
        /// </summary>
        Western,

        /// <summary>
        /// Uses shorter handles more akin to tennis rackets. Forehands are typically
        /// far more like flicks.
        /// </summary>
        Penhold
    }
}
