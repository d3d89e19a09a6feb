namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The scene's shared instances under their short names; each hands on to UnityInstances.
    /// </summary>
    public static class AM
    {
        public static class ZL
        {
            public static WL AB
            {
                get { return new WL(UnityInstances.Common.GuiCamera); }
            }
        }
    }
}
