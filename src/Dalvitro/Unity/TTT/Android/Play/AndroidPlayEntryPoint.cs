namespace Dalvitro.Unity.TTT.Android.Play
{
    /// <summary>
    /// The Play build's first scene: registers the Play services, checks the device and moves on
    /// to the main menu.
    /// </summary>
    public class AndroidPlayEntryPoint : UI.UnsupportedEntryPoint
    {
    }
}
