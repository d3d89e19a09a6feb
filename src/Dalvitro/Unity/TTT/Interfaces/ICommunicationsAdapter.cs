/*
 * Opens an email with recipient, subject and body already filled in.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface ICommunicationsAdapter
    {
        void OpenEmail(string to, string subject, string body);
    }
}
