/*
 * Abstracts starting the Adjust SDK with a config and tracking SDK events.
 */
namespace Dalvitro.Unity.TTT.Adjust
{
    public interface IAdjustAdapter
    {
        void Start(com.adjust.sdk.AdjustConfig adjustConfig);

        void TrackEvent(com.adjust.sdk.AdjustEvent adjustEvent);
    }
}
