/*
 * An INativeCallbackHandler under a second name; it adds no members.
 */
namespace Lanrimex.Unity.Core.Natives
{
    public interface INativeCallbackContext : INativeCallbackHandler
    {
    }
}
