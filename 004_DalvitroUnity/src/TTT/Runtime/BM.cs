namespace Dalvitro.Unity.TTT.Runtime
{
    public static class BM
    {
        public static readonly WJ AB = new WJ("Custom1");

        public static readonly WJ BB = new WJ("Custom2");

        public static readonly WJ CB = new WJ("Custom3");

        public static readonly WJ DB = new WJ("Custom4");

        public static readonly WJ EB = new WJ("Custom5");

        public static readonly WJ FB = new WJ("OrthoGui");

        public static readonly WJ GB = new WJ("OrthoGuiText");

        public static readonly WJ HB = new WJ("OverlayGui");
    }
}
