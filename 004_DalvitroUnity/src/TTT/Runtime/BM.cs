namespace Dalvitro.Unity.TTT.Runtime
{
    public static class BM
    {
        public static readonly NodeLayer AB = new NodeLayer("Custom1");

        public static readonly NodeLayer BB = new NodeLayer("Custom2");

        public static readonly NodeLayer CB = new NodeLayer("Custom3");

        public static readonly NodeLayer DB = new NodeLayer("Custom4");

        public static readonly NodeLayer EB = new NodeLayer("Custom5");

        public static readonly NodeLayer FB = new NodeLayer("OrthoGui");

        public static readonly NodeLayer GB = new NodeLayer("OrthoGuiText");

        public static readonly NodeLayer HB = new NodeLayer("OverlayGui");
    }
}
