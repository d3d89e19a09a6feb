/*
 * Shared NodeLayer values created once, when the class is first used. Four are built from fixed
 * Unity layer indices and the rest from layer names. The fields are readonly, so every caller gets
 * the same instances.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class GameLayers
    {
        /// <summary>
        /// Layers set by index and layers looked up by name. IsBall in BallLayerExtensions compares against the Ball and
        /// P1Ball entries.
        /// </summary>
        public static readonly NodeLayer Default = new NodeLayer(0);
        public static readonly NodeLayer TransparentFX = new NodeLayer(1);
        public static readonly NodeLayer IgnoreRaycast = new NodeLayer(2);
        /// <summary>
        /// Index 3 has no entry here.
        /// </summary>
        public static readonly NodeLayer Water = new NodeLayer(4);
        /// <summary>
        /// The layers from here on are built from name strings, so renaming a layer means changing
        /// its string here as well.
        /// </summary>
        public static readonly NodeLayer Arena = new NodeLayer("Arena");
        public static readonly NodeLayer Ball = new NodeLayer("Ball");
        public static readonly NodeLayer BatSelector = new NodeLayer("BatSelector");
        public static readonly NodeLayer Buttons = new NodeLayer("Buttons");
        public static readonly NodeLayer Colliders = new NodeLayer("Colliders");
        public static readonly NodeLayer GameInputs = new NodeLayer("GameInputs");
        public static readonly NodeLayer HumanBat = new NodeLayer("HumanBat");
        public static readonly NodeLayer Skittles = new NodeLayer("Skittles");
        public static readonly NodeLayer Table = new NodeLayer("Table");
        /// <summary>
        /// P1 and P2 each get their own ball and collider layers, alongside the shared Ball and
        /// Colliders.
        /// </summary>
        public static readonly NodeLayer P1Ball = new NodeLayer("P1Ball");
        public static readonly NodeLayer P1Colliders = new NodeLayer("P1Colliders");
        public static readonly NodeLayer P2Ball = new NodeLayer("P2Ball");
        public static readonly NodeLayer P2Colliders = new NodeLayer("P2Colliders");
    }
}
