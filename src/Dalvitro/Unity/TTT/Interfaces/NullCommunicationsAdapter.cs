/*
 * Communications adapter whose OpenEmail ignores the recipient, subject and body.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullCommunicationsAdapter : ICommunicationsAdapter
    {
        public void OpenEmail(string to, string subject, string body) { }
    }
}
