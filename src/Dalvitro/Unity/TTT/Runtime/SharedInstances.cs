namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The scene's shared instances under their short names; each hands on to UnityInstances.
    /// </summary>
    public static class SharedInstances
    {
        public static class Common
        {
            public static GuiCameraNode GuiCamera
            {
                get { return new GuiCameraNode(UnityInstances.Common.GuiCamera); }
            }
        }
    }
}
