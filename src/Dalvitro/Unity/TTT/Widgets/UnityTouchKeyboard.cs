/*
 * Wraps Unity's native TouchScreenKeyboard and polls it every frame. Initialise stores the mask
 * and length limits and seeds three text snapshots; Show opens the keyboard after a delay and
 * subscribes OnUpdate to the update event. OnUpdate filters the raw text through the mask,
 * truncates it to maxLength, writes it back and raises ValueChanged, and on cancel or done raises
 * Completed and calls Dispose to unsubscribe.
 */
using System;
using System.Text.RegularExpressions;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Widgets
{
  public class UnityTouchKeyboard : IKeyboard, IDisposable
  {
    TouchScreenKeyboard keyboard;
    /// <summary>
    /// Accepted text: filtered and truncated, and the value reported to listeners.
    /// </summary>
    string lastFilteredText;
    /// <summary>
    /// Text at the moment the keyboard opened; restored on cancel or on a too-short result.
    /// </summary>
    string lastShown;
    /// <summary>
    /// Raw keyboard text seen last frame, used to detect edits.
    /// </summary>
    string lastText;
    string mask;
    int maxLength;
    int minLength;
    bool subscribed;

    Action<string> completed = a => {};
    Action<string> valueChanged = a => {};

    public event Action<string> Completed
    {
      add    { completed += value; }
      remove { completed -= value; }
    }

    public event Action<string> ValueChanged
    {
      add    { valueChanged += value; }
      remove { valueChanged -= value; }
    }

    public void Dispose()
    {
      // Drops the keyboard reference and stops polling; the native keyboard is only closed by Hide
      // or HideAndDispose.
      keyboard = null;
      subscribed = false;
      Context.Eventing.Update -= OnUpdate;
    }

    public void Hide()
    {
      if (keyboard != null)
      {
        keyboard.active = false;

        return;
      }

      M.LogWarning("Warning: keyboard null when hiding.");
    }

    public void HideAndDispose()
    {
      if (keyboard != null) keyboard.active = false;
      else M.LogWarning("Warning: keyboard null when setting text.");

      Dispose();
    }

    public void Initialise(string initialText, string mask, int minLength, int maxLength, bool requireChange)
    {
      this.mask = mask;
      this.minLength = minLength;
      this.maxLength = maxLength;

      lastText = initialText;
      lastFilteredText = initialText;
      lastShown = initialText;
    }

    public void SetText(string value)
    {
      // Not filtered here; since lastText is left unchanged, the next OnUpdate re-filters this
      // value and raises ValueChanged again only if filtering alters it.
      lastFilteredText = value;

      M.Log("SettingText: {0}", value);

      if (keyboard != null) keyboard.text = value;
      else M.LogWarning("Warning: keyboard null when setting text.");

      valueChanged.InvokeIfNotNull(value);
    }

    public void Show(float delay = 0f)
    {
      Wait.For(delay).Then(() =>
      {
        if (!subscribed)
        {
          subscribed = true;
          Context.Eventing.Update += OnUpdate;
        }
        else
        {
          M.LogWarning("Warning: Already subscribed in keyboard");
        }

        // The snapshot is taken when the delayed open runs, not when Show is called.
        lastShown = lastFilteredText;
        keyboard = TouchScreenKeyboard.Open(lastFilteredText, TouchScreenKeyboardType.Default, false, false, false, false);
      });
    }

    string FilterText(string input)
    {
      if (input.IsNullOrEmpty()) return "";

      // Each character is tested on its own, so the mask should match one character; with mask
      // "[a-z]", "aB1c" gives "ac".
      var regex = new Regex(mask);
      var result = "";

      foreach (var c in input)
      {
        var s = c.ToString();

        if (regex.IsMatch(s)) result += s;
      }

      return result;
    }

    void OnUpdate()
    {
      if (keyboard == null) return;

      var current = keyboard.text;

      if (current != lastText)
      {
        lastText = current;

        var filtered = FilterText(lastText);

        if (filtered != lastFilteredText)
        {
          // With maxLength 3, typing "abcd" gives "abc"; the write-back below shows "abc" while
          // lastText keeps "abcd", so next frame "abc" is re-filtered, matches lastFilteredText
          // and raises nothing.
          if (filtered.Length > maxLength) filtered = filtered.Substring(0, maxLength);

          lastFilteredText = filtered;
          valueChanged.InvokeIfNotNull(filtered);
        }

        keyboard.text = lastFilteredText;
      }

      if (keyboard.wasCanceled)
      {
        // Cancelling reverts to the opening text and raises both events; the return keeps a done
        // flag from also being handled.
        lastFilteredText = lastShown;
        valueChanged.InvokeIfNotNull(lastShown);
        completed.InvokeIfNotNull(lastShown);
        Dispose();

        return;
      }

      if (keyboard.done)
      {
        M.Log("Done");

        // With minLength 3, finishing on "ab" reverts to the opening text before Completed is
        // raised.
        if (lastFilteredText.IsNullOrEmpty() || lastFilteredText.Length < minLength)
        {
          lastFilteredText = lastShown;
          valueChanged.InvokeIfNotNull(lastFilteredText);
        }

        completed.InvokeIfNotNull(lastFilteredText);
        Dispose();
      }
    }
  }
}
