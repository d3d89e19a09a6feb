/*
 * Named Layer instances for the custom and GUI layers, each resolved from its name when the class
 * is first initialised. A name missing from Unity's layer settings makes that initialisation
 * throw, which fails any use of this class.
 */
namespace Dalvitro.Unity
{
    public static class UnityLayers
    {
        public static readonly Layer Custom1 = new Layer("Custom1");

        public static readonly Layer Custom2 = new Layer("Custom2");

        public static readonly Layer Custom3 = new Layer("Custom3");

        public static readonly Layer Custom4 = new Layer("Custom4");

        public static readonly Layer Custom5 = new Layer("Custom5");

        public static readonly Layer OrthoGui = new Layer("OrthoGui");

        public static readonly Layer OrthoGuiText = new Layer("OrthoGuiText");

        public static readonly Layer OverlayGui = new Layer("OverlayGui");
    }
}
