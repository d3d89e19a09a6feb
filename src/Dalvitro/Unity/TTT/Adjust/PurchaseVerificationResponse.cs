/*
 * Holds a purchase verification outcome as a message, status code and state, all read-only to
 * callers. Subscriptions get a fixed NotSupported response without consulting Adjust. Other
 * outcomes copy the message and status code from an ADJPVerificationInfo and translate its
 * verification state into the local PurchaseVerificationState enum.
 */
using com.adjust.sdk.purchase;

namespace Dalvitro.Unity.TTT.Adjust
{
  /// <summary>
  /// Provides verification results
  /// </summary>
  public class PurchaseVerificationResponse
  {
    public string Message { get; private set; }
    public PurchaseVerificationState State { get; private set; }
    public int StatusCode { get; private set; }

    /// <summary>
    /// Private, so instances come only from the two factory methods, whose object initialisers set
    /// the private setters.
    /// </summary>
    private PurchaseVerificationResponse() {}

    /// <summary>
    /// For subscriptions, which are never verified, just return backend response immediately
    /// </summary>
    public static PurchaseVerificationResponse CreateForSubscription()
    {
      return new PurchaseVerificationResponse
      {
        Message = "Subscriptions are not verified by Adjust.",
        StatusCode = 997,
        State = PurchaseVerificationState.NotSupported
      };
    }

    public static PurchaseVerificationResponse CreateFromAdjustResponse(ADJPVerificationInfo info)
    {
      var response = new PurchaseVerificationResponse
      {
        Message = info.Message,
        StatusCode = info.StatusCode
      };

      // Any ADJP state not listed here maps to Unknown rather than throwing.
      switch (info.VerificationState)
      {
        case ADJPVerificationState.ADJPVerificationStatePassed:
          response.State = PurchaseVerificationState.Passed;
          break;
        case ADJPVerificationState.ADJPVerificationStateFailed:
          response.State = PurchaseVerificationState.Failed;
          break;
        case ADJPVerificationState.ADJPVerificationStateNotVerified:
          response.State = PurchaseVerificationState.NotVerified;
          break;
        default:
          response.State = PurchaseVerificationState.Unknown;
          break;
      }

      return response;
    }
  }
}
