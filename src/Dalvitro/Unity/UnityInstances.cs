/*
 * Finds the GameObject named GuiCamera and wraps it in a new GuiCamera on every read.
 */
using Dalvitro.Unity.Ui.Orthographic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity
{
  public static class UnityInstances
  {
    public static class Common
    {
      public static GuiCamera GuiCamera
      {
        get { return new GuiCamera(GameObject.Find("GuiCamera")); }
      }
    }
  }
}
