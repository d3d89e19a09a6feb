using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The service registrations that an entry point hands to OD.EB.
    /// </summary>
    public interface JD : IRegisterServices
    {
    }
}
