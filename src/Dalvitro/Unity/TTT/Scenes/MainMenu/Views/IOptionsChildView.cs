/*
 * Disposable options child view that loads resources and animates in and out, each with an
 * onComplete Action.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
  public interface IOptionsChildView : IDisposable
  {
    void AnimateIn(Action onComplete);

    void AnimateOut(Action onComplete);

    void LoadResources(Action onComplete);
  }
}
