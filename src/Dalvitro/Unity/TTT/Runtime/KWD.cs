namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A marker message with no data; its type alone is the signal.
    /// </summary>
    public sealed class KWD : CD
    {
        public KWD()
        {
        }        
    }
}
