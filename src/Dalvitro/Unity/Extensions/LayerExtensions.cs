/*
 * Extension helpers that swap a null layer or layer mask for a fallback value.
 */
namespace Dalvitro.Unity.Extensions
{
    public static class LayerExtensions
    {
        public static Layer OrDefault(this Layer layer)
        {
            // Each null call creates a new Layer, so callers never share one fallback instance.
            return layer ?? new Layer();
        }

        public static LayerMask OrAllLayers(this LayerMask layerMask)
        {
            return layerMask ?? LayerMask.AllLayers;
        }
    }
}
