/*
 * Closes UBE over KFE, forwarding all constructor arguments unchanged.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WBE : UBE<KFE>
    {
        public WBE(RC context, OCB service, XCB reference, OCE positionSD, PCE roundSD, ADB stageSFX, System.Action callback)
            : base(context, service, reference, positionSD, roundSD, stageSFX, callback)
        {
        }
    }
}
