/*
 * Replaces null layer arguments with defaults: a null NodeLayer becomes a new layer 0 instance,
 * and a null NodeLayerMask becomes NodeLayerMask.AllLayers.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class NodeLayerExtensions
    {
        public static NodeLayer OrDefault(this NodeLayer layer)
        {
            if (layer == null)
                return new NodeLayer();

            return layer;
        }
        
        public static NodeLayerMask OrAllLayers(this NodeLayerMask layers)
        {
            if (layers == null)
                return NodeLayerMask.AllLayers;

            return layers;
        }
    }

}
