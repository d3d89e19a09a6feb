/*
 * Factory whose four methods forward to the matching Ribbon static creators. They pass the parent,
 * handler and position through and leave the layer null, so each ribbon gets the OrthoGui layer
 * and z order zero.
 */
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets {
  public class RibbonFactory : IRibbonFactory {
    public IRibbon CreateForBoost(IInstance parent, System.Action onClick, SY? posY = null) {
      return Ribbon.CreateForBoost(onClick, posY, null, parent);
    }

    public IRibbon CreateForDof(IInstance parent, System.Action onClick, SY? posY = null) {
      return Ribbon.CreateForDof(onClick, posY, null, parent);
    }

    public IRibbon CreateForHelp(IInstance parent, System.Action onClick, SY? posY = null) {
      return Ribbon.CreateForHelp(onClick, posY, null, parent);
    }

    public IRibbon CreateForInvite(IInstance parent, System.Action onClick, SY? posY = null) {
      return Ribbon.CreateForInvite(onClick, posY, null, parent);
    }
  }
}
