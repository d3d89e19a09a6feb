/*
 * Two Adjust environments, with Sandbox as the default zero value.
 */
namespace com.adjust.sdk {
    public enum AdjustEnvironment { Sandbox, Production }
}
