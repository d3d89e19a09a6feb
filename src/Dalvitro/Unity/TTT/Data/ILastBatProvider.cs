namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// Get and set the last bat used.
    /// </summary>
    public interface ILastBatProvider
    {
        /// <summary>
        /// Index of the last bat used, read and written through this property.
        /// </summary>
        int LastBat { get; set; }
    }
}
