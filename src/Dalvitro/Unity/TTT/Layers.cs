/*
 * Named Unity layers held as static Layer objects, built once when the class is first used.
 */
namespace Dalvitro.Unity.TTT
{
    public static class Layers
    {
        /// <summary>
        /// The first four are created from fixed indices, skipping 3; the rest are created from
        /// name strings, so renaming a layer means changing its string here.
        /// </summary>
        public static readonly Layer Default = new Layer(0);
        public static readonly Layer TransparentFX = new Layer(1);
        public static readonly Layer IgnoreRaycast = new Layer(2);
        public static readonly Layer Water = new Layer(4);
        public static readonly Layer Arena = new Layer("Arena");
        public static readonly Layer Ball = new Layer("Ball");
        public static readonly Layer BatSelector = new Layer("BatSelector");
        public static readonly Layer Buttons = new Layer("Buttons");
        public static readonly Layer Colliders = new Layer("Colliders");
        public static readonly Layer GameInputs = new Layer("GameInputs");
        public static readonly Layer HumanBat = new Layer("HumanBat");
        public static readonly Layer Skittles = new Layer("Skittles");
        public static readonly Layer Table = new Layer("Table");
        /// <summary>
        /// The P1 and P2 variants give each player's ball and colliders a layer of their own.
        /// </summary>
        public static readonly Layer P1Ball = new Layer("P1Ball");
        public static readonly Layer P1Colliders = new Layer("P1Colliders");
        public static readonly Layer P2Ball = new Layer("P2Ball");
        public static readonly Layer P2Colliders = new Layer("P2Colliders");
    }
}
