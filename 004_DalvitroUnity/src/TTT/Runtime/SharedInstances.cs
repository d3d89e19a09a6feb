namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The scene's shared instances under their short names; each hands on to UnityInstances.
    /// </summary>
    public static class SharedInstances
    {
        public static class Common
        {
            public static WL GuiCamera
            {
                get { return new WL(UnityInstances.Common.GuiCamera); }
            }
        }
    }
}
