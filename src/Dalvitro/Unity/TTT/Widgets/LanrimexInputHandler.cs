using System;
using System.Text.RegularExpressions;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;

using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Widgets
{
  /// <summary>
  /// Turns key codes from the on-screen keyboard into edited text, enforcing mask, length limits
  /// and an optional must-change rule before enter is accepted.
  /// </summary>
  public class LanrimexInputHandler : IDisposable
  {
    static bool ValidateBackspace(string text)
    {
      return text.Length > 0;
    }

    static bool ValidateCharacter(string text, int code, int maxLength, Regex regex)
    {
      // A character is refused once the text is at maxLength, so typing can never exceed it.
      if (text.Length >= maxLength) return false;

      var s = char.ConvertFromUtf32(code);

      return regex.IsMatch(s);
    }

    static bool ValidateEnter(string text, int minLength, int maxLength, bool requiresChange, bool changed)
    {
      // With requiresChange set, enter stays refused until any edit or Text assignment has
      // happened, even one that restores the original text.
      if (requiresChange && !changed) return false;
      if (text.Length < minLength) return false;
      if (text.Length > maxLength) return false;

      return true;
    }

    Action<string> change = a => {};

    Action<string> completed = a => {};
    readonly LanrimexKeyboard keyboard;

    readonly int maxLength;
    readonly int minLength;

    readonly Regex regex;
    readonly bool requiresChange;

    bool changed;

    bool tapped;
    string text;

    public LanrimexInputHandler(LanrimexKeyboard keyboard, string initialText, int minLength, int maxLength,
                              string mask, bool requiresChange)
    {
      this.keyboard = keyboard;

      this.minLength = minLength;
      this.maxLength = maxLength;
      this.requiresChange = requiresChange;

      text = initialText;

      regex = new Regex(mask);

      keyboard.KeyTap += OnKeyTap;
    }

    public event Action<string> Changed
    {
      add    { change += value; }
      remove { change -= value; }
    }

    public event Action<string> Completed
    {
      add    { completed += value; }
      remove { completed -= value; }
    }

    public string Text
    {
      [PublicAPI]
      get { return text; }
      set
      {
        text = value;
        OnChange();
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
      keyboard.AnimateOut(onComplete);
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
      keyboard.Display(onComplete);
    }

    /// <summary>
    /// Prepares the underlying UI objects for display and animation.
    /// </summary>
    public void Prepare()
    {
      keyboard.Prepare();

      // Enter starts enabled only when no change is required, before any tap has happened.
      keyboard.SetEnterAllowed(!requiresChange);
    }

    public void Dispose()
    {
    }

    /// <summary>
    /// The first key tap replaces the initial text instead of editing it: backspace clears it and a
    /// character becomes the whole text.
    /// </summary>
    void HandleFirstTap(int code)
    {
      if (code == ASCII.CR) return;

      var s = string.Empty;

      if (code == ASCII.BS)
      {
        keyboard.Shifted = true;
      }
      else
      {
        if (!ValidateCharacter(string.Empty, code, maxLength, regex))
        {
          tapped = false;
          return;
        }

        s = char.ConvertFromUtf32(code);
        keyboard.Shifted = false;
      }

      text = s;

      OnChange();
    }

    void HandleSubsequentTaps(int code)
    {
      var tempText = text;

      if (code == ASCII.BS)
      {
        if (ValidateBackspace(text))
        {
          tempText = text.Substring(0, text.Length - 1);
        }
      }
      else if (ValidateCharacter(text, code, maxLength, regex))
      {
        tempText += char.ConvertFromUtf32(code);
      }

      // A refused backspace or character leaves the text unchanged and raises no change event.
      if (text == tempText) return;

      text = tempText;

      OnChange();
    }

    void OnChange()
    {
      // Any change, including a programmatic Text assignment, counts as changed for the
      // requiresChange rule.
      changed = true;

      var enterAllowed = ValidateEnter(text, minLength, maxLength, requiresChange, changed);

      keyboard.SetEnterAllowed(enterAllowed);
      // Shift is turned on whenever the text is empty, so the next letter starts in upper case.
      keyboard.Shifted = text.Length == 0;

      change.InvokeIfNotNull(text);
    }

    void OnKeyTap(int code)
    {
      // Enter is handled before the first-tap logic, so pressing done first never clears the
      // initial text.
      if (code == ASCII.CR)
      {
        if (ValidateEnter(text, minLength, maxLength, requiresChange, changed)) completed.Invoke(text);

        return;
      }

      if (tapped)
      {
        HandleSubsequentTaps(code);
      }
      else
      {
        tapped = true;
        HandleFirstTap(code);
      }
    }
  }
}
