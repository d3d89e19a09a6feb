/*
 * Implements IAdjustAdapter with empty methods, so Adjust start and event calls have no effect.
 */
using com.adjust.sdk;

namespace Dalvitro.Unity.TTT.Adjust
{
  public class NullAdjustAdapter : IAdjustAdapter
  {
    public void Start(AdjustConfig adjustConfig) { }

    public void TrackEvent(AdjustEvent adjustEvent) { }
  }
}
