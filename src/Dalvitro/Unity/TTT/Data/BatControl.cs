namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// The method of controlling the bat.
    /// </summary>
    public enum BatControl
    {
        /// <summary>
        /// Bat is moved absolutely by pointer.
        /// </summary>
        Absolute,

        /// <summary>
        /// Bat is moved by pointer relative to its current position.
        /// </summary>
        Relative
    }
}
