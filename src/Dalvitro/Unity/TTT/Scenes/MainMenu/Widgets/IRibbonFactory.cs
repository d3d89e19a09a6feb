/*
 * Creates ribbons for Boost, Dof, Help and Invite under a parent. Each takes a click Action and an
 * optional SY posY that defaults to null.
 */
using Dalvitro.Unity.Widgets;
using System;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets
{
  public interface IRibbonFactory
  {
    IRibbon CreateForBoost(IInstance parent, Action onClick, SY? posY = null);

    IRibbon CreateForDof(IInstance parent, Action onClick, SY? posY = null);

    IRibbon CreateForHelp(IInstance parent, Action onClick, SY? posY = null);

    IRibbon CreateForInvite(IInstance parent, Action onClick, SY? posY = null);
  }
}
