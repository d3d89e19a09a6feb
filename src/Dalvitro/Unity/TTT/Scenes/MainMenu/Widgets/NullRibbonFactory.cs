/*
 * Ribbon factory that ignores its parent, click handler and position and returns a new no-op
 * NullRibbon from every method, so callers can make ribbon calls while nothing is shown.
 */
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets {
  public class NullRibbonFactory : IRibbonFactory {
    public IRibbon CreateForBoost(IInstance parent, System.Action onClick, SY? posY = null) {
      return new NullRibbon();
    }

    public IRibbon CreateForDof(IInstance parent, System.Action onClick, SY? posY = null) {
      return new NullRibbon();
    }

    public IRibbon CreateForHelp(IInstance parent, System.Action onClick, SY? posY = null) {
      return new NullRibbon();
    }

    public IRibbon CreateForInvite(IInstance parent, System.Action onClick, SY? posY = null) {
      return new NullRibbon();
    }
  }
}
