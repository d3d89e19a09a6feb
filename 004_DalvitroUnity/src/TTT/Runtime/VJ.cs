namespace Dalvitro.Unity.TTT.Runtime
{
    public static class VJ
    {
        /// <summary>
        /// Null layer turns into layer zero.
        /// </summary>
        public static NodeLayer AB(this NodeLayer layer)
        {
            if (layer == null)
                return new NodeLayer();

            return layer;
        }
        
        /// <summary>
        /// Null collection turns into the shared default collection.
        /// </summary>
        public static NodeLayerMask BB(this NodeLayerMask layers)
        {
            if (layers == null)
                return NodeLayerMask.AllLayers;

            return layers;
        }
    }

}
