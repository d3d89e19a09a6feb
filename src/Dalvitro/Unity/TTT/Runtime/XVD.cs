namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A marker message with no data; its type alone is the signal.
    /// </summary>
    public sealed class XVD : CD
    {
        public XVD()
        {
        }        
    }
}
