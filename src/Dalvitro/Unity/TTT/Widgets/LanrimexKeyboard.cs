using System;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Widgets
{
  /// <summary>
  /// Maps key names from the view into character codes and keeps the view's shift display in step
  /// with the shift state.
  /// </summary>
  public class LanrimexKeyboard : IDisposable
  {
    readonly LanrimexKeyboardView view;
    bool shifted;
    Action<int> keyTap = a => {};

    public LanrimexKeyboard()
    {
      view = new LanrimexKeyboardView(OnKeyTap);
    }

    public event Action<int> KeyTap
    {
      add    { keyTap += value; }
      remove { keyTap -= value; }
    }

    public bool Shifted
    {
      get { return shifted; }
      set
      {
        shifted = value;

        if (shifted) view.EnableShift();
        else view.DisableShift();
      }
    }

    /// <summary>
    /// Animates the keyboard out of view, disables input on the underlying widgets layer, then
    /// invokes your callback handler.
    /// </summary>
    /// <param name="onComplete">The action to perform after the animation is complete.</param>
    public void AnimateOut(Action onComplete)
    {
      Context.Input.Disable();
      view.AnimateOut(onComplete);
    }

    /// <summary>
    /// Animates the keyboard into view, disables input on the underlying widgets layer, then
    /// invokes your callback handler, but remember to re-enable the underlying widgets layer to
    /// restore input for them.
    /// </summary>
    /// <param name="onComplete">The action to perform after the animation is complete.</param>
    public void Display(Action onComplete)
    {
      Context.Input.Disable();
      view.AnimateIn(onComplete);
    }

    public void Dispose()
    {
      view.DisposeIfNotNull();
    }

    /// <summary>
    /// Loads the underlying UI elements.
    /// </summary>
    public void Prepare()
    {
      view.LoadResources();

      // Keyboard opens shifted so the first letter is upper case.
      Shifted = true;
    }

    public void SetEnterAllowed(bool enterAllowed)
    {
      if (enterAllowed) view.EnterEnabled();
      else view.EnterDisabled();
    }

    int GetKeyCode(string s)
    {
      switch (s)
      {
      case "backspace":
        return ASCII.BS;
      case "done":
        return ASCII.CR;
      case "shift":
        // Shift uses code 16, which OnKeyTap consumes locally and never passes to listeners.
        return 16;
      case "space":
        return ASCII.SPACE;
      }

      // Single-character key names use their first character, upper-cased while shifted.
      if (!Shifted) return s[0];

      return s.ToUpper()[0];
    }

    void OnKeyTap(string s)
    {
      var code = GetKeyCode(s);

      if (code == 16)
      {
        Shifted = !Shifted;

        return;
      }

      keyTap.InvokeIfNotNull(code);
    }
  }
}
