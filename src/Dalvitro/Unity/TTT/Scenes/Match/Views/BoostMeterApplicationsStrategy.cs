/*
 * Shows the career's boost-application count in a small label: LoadResources builds the label
 * under a given parent, and each Update call rewrites its text from the career settings.
 */
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.Scenes.Match.Views
{
  public class BoostMeterApplicationsStrategy : IBoostMeterApplicationsStrategy
  {
    private Label label;

    public void LoadResources(IInstance parent)
    {
      label =
        Label.Create(
          "AmountLabel",
          string.Empty,
          font: Assets.Fonts.CooperBlackBt,
          fontSize: (SX)34,
          parent: parent,
          position: new SPoint(36, 33),
          zindex: 1 + Label.AddZIndexDebugValue(0.1f),
          textAnchor: TextAnchor2.RenderedMiddleCenter,
          alignment: TextAlignment2.Center,
          width: (SX)26,
          overflowX: TextOverflowX.ScaledThenHidden,
          leading: (SX)3.5f,
          alpha: 0.9f);
    }

    public void Update()
    {
      // Update can run before LoadResources has created the label; until then it does nothing.
      if (label == null)
        return;

      var d = Data.Settings.Career;
      
      label.Text = d.BoostApplications.ToString();
    }
  }
}
