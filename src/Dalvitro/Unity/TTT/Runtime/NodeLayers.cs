/*
 * Holds the eight named NodeLayer instances, five custom and three GUI, that NodeLayerMask
 * combines into its static masks.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class NodeLayers
    {
        /// <summary>
        /// Each field is created once, when the class first initialises, and is shared by every
        /// reader.
        /// </summary>
        public static readonly NodeLayer Custom1 = new NodeLayer("Custom1");

        public static readonly NodeLayer Custom2 = new NodeLayer("Custom2");

        public static readonly NodeLayer Custom3 = new NodeLayer("Custom3");

        public static readonly NodeLayer Custom4 = new NodeLayer("Custom4");

        public static readonly NodeLayer Custom5 = new NodeLayer("Custom5");

        public static readonly NodeLayer OrthoGui = new NodeLayer("OrthoGui");

        public static readonly NodeLayer OrthoGuiText = new NodeLayer("OrthoGuiText");

        public static readonly NodeLayer OverlayGui = new NodeLayer("OverlayGui");
    }
}
