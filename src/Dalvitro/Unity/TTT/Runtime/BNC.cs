namespace Dalvitro.Unity.TTT.Runtime
{
    public static class BNC
    {
        /// <summary>
        /// Layers set by index and layers looked up by name. AB in TMC compares against the FB and
        /// NB entries.
        /// </summary>
        public static readonly NodeLayer AB = new NodeLayer(0);
        public static readonly NodeLayer BB = new NodeLayer(1);
        public static readonly NodeLayer CB = new NodeLayer(2);
        public static readonly NodeLayer DB = new NodeLayer(4);
        public static readonly NodeLayer EB = new NodeLayer("Arena");
        public static readonly NodeLayer FB = new NodeLayer("Ball");
        public static readonly NodeLayer GB = new NodeLayer("BatSelector");
        public static readonly NodeLayer HB = new NodeLayer("Buttons");
        public static readonly NodeLayer IB = new NodeLayer("Colliders");
        public static readonly NodeLayer JB = new NodeLayer("GameInputs");
        public static readonly NodeLayer KB = new NodeLayer("HumanBat");
        public static readonly NodeLayer LB = new NodeLayer("Skittles");
        public static readonly NodeLayer MB = new NodeLayer("Table");
        public static readonly NodeLayer NB = new NodeLayer("P1Ball");
        public static readonly NodeLayer OB = new NodeLayer("P1Colliders");
        public static readonly NodeLayer PB = new NodeLayer("P2Ball");
        public static readonly NodeLayer QB = new NodeLayer("P2Colliders");
    }
}
