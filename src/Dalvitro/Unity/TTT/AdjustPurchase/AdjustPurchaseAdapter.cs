using com.adjust.sdk.purchase;
using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.AdjustPurchase
{
  public abstract class AdjustPurchaseAdapter : YObject
  {
    /// <summary>
    /// Adjust purchase configuration with the app token
    /// </summary>
    protected static ADJPConfig GetConfig()
    {
      var environment = GetEnvironment();

      // The log level is verbose outside Production and null in Production, which leaves the SDK
      // default.
      return new ADJPConfig("YOUR_ADJUST_APP_TOKEN", environment) {
        logLevel = environment == ADJPEnvironment.Production ? null : (ADJPLogLevel?) ADJPLogLevel.Verbose
      };
    }

    /// <summary>
    /// Always the production environment
    /// </summary>
    private static ADJPEnvironment GetEnvironment()
    {
      // This always returns Production, so the verbose log branch in GetConfig never runs.
      return ADJPEnvironment.Production;
    }
  }
}
