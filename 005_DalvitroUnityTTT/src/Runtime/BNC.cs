namespace Dalvitro.Unity.TTT.Runtime
{
    public static class BNC
    {
        /// <summary>
        /// Layers set by index and layers looked up by name. AB in TMC compares against the FB and
        /// NB entries.
        /// </summary>
        public static readonly WJ AB = new WJ(0);
        public static readonly WJ BB = new WJ(1);
        public static readonly WJ CB = new WJ(2);
        public static readonly WJ DB = new WJ(4);
        public static readonly WJ EB = new WJ("Arena");
        public static readonly WJ FB = new WJ("Ball");
        public static readonly WJ GB = new WJ("BatSelector");
        public static readonly WJ HB = new WJ("Buttons");
        public static readonly WJ IB = new WJ("Colliders");
        public static readonly WJ JB = new WJ("GameInputs");
        public static readonly WJ KB = new WJ("HumanBat");
        public static readonly WJ LB = new WJ("Skittles");
        public static readonly WJ MB = new WJ("Table");
        public static readonly WJ NB = new WJ("P1Ball");
        public static readonly WJ OB = new WJ("P1Colliders");
        public static readonly WJ PB = new WJ("P2Ball");
        public static readonly WJ QB = new WJ("P2Colliders");
    }
}
