/*
 * Closes UBE over KAE and passes every constructor argument straight through.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VBE : UBE<KAE>
    {
        public VBE(RC context, OCB service, XCB reference, OCE positionSD, PCE roundSD, ADB stageSFX, System.Action callback)
            : base(context, service, reference, positionSD, roundSD, stageSFX, callback)
        {
        }
    }
}
