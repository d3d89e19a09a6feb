/*
 * Creates throw assists whose strength is the calibrated radius scaled by a lerp of the object
 * scale, with correction on Begin switched on.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TweenFactory : IThrowAssistFactory
    {
        public TweenFactory()
        {
        }

        public IThrowAssist CirclePath(float calibratedRadius, float calibratedObjectScale)
        {
            float time = calibratedRadius * MathEx.Lerp(calibratedObjectScale, 0.06f, 0.4f);
            return new ThrowAssist(time, -1, true);
        }
    }
}
