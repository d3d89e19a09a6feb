/*
 * A do-nothing bat modifier, shared through one lazily created instance, for use when no effect
 * applies.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers
{
  public class NullBatModifier : IBatModifier
  {
    private static IBatModifier instance;

    public static IBatModifier Instance
    {
      get { return instance ?? (instance = new NullBatModifier()); }
    }

    private NullBatModifier() { }

    public bool AllowSkinChange(int skinId)
    {
      return true;
    }

    public void Dispose()
    {
    }

    public void Render()
    {
    }

    public void SetBat(Bat bat)
    {
    }

    public void Unrender(Action onComplete = null)
    {
      // The callback still runs, immediately, so callers waiting for unrender to complete carry
      // on.
      if (onComplete != null)
      {
        onComplete();
      }
    }
  }
}
