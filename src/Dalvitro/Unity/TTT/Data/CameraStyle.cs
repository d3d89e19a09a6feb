namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// Styles of camera.
    /// </summary>
    public enum CameraStyle
    {
        /// <summary>
        /// Test multiplayer style camera x-offset
        /// </summary>
        Default,

        /// <summary>
        /// Camera changes view scale according to hop height.
        /// </summary>
        Track = 2,

        /// <summary>
        /// Camera zooms in to cover half the table near side only.
        /// </summary>
        HalfTable = 3,

        /// <summary>
        /// Camera is zooms in to to cover half-the-table of data using squares.
        /// </summary>
        Squares = 4,
    }
}
