/*
 * Collects typed characters from Input.inputString on each Context.Eventing.Update tick; the
 * constructor subscribes to that tick. The text grows until Enter completes it, and the
 * subscription ends on completion or in Dispose. Hide, Initialise, Show and SetText do nothing
 * here.
 */
using System;
using UnityEngine;
using Lanrimex.Core;
using Input = UnityEngine.Input;

namespace Dalvitro.Unity.Behaviours.Inputs
{
  public class EditorKeyboard : IKeyboard, IDisposable
  {
    private readonly int maxLength;
    private readonly int minLength;

    private string text;

    /// <summary>
    /// Handlers start as empty lambdas, so they can be invoked without null checks.
    /// </summary>
    private Action<string> completed = (a) => { };
    public event Action<string> Completed
    {
      add { completed += value; }
      remove { completed -= value; }
    }

    private Action<string> updated = (a) => { };
    public event Action<string> ValueChanged
    {
      add { updated += value; }
      remove { updated -= value; }
    }

    #region IKeyboard

    public void Hide()
    {
    }

    public void HideAndDispose()
    {
      Hide();
      Dispose();
    }

    public void Initialise(string initialText, string mask, int minLength, int maxLength, bool requireChange)
    {
    }

    public void Show(float delay = 0)
    {
    }

    public void SetText(string value)
    {
    }

    public void Dispose()
    {
      Context.Eventing.Update -= OnUpdate;
    }

    #endregion

    public EditorKeyboard(int minLength, int maxLength)
    {
      this.minLength = minLength;
      this.maxLength = maxLength;

      text = "";

      Context.Eventing.Update += OnUpdate;
    }

    private void OnUpdate()
    {
      var chunks = Input.inputString.Split('\n');
      // Only the text before the first newline is kept, so characters typed after Enter in the
      // same frame are dropped.
      var newInput = chunks[0];

      if (newInput.Length > 0)
      {
        text += newInput;

        // For example, with maxLength 5, text abc and new input defg gives abcdefg, which is cut
        // to abcde.
        if (text.Length > maxLength)
        {
          text = text.Substring(0, maxLength);
        }

        updated(text);
      }

      if (chunks.Length > 1) // [Enter] pressed
      {
        // When the text is too short, Enter is ignored and the keyboard keeps listening.
        if (text.Length < minLength) return;

        Context.Eventing.Update -= OnUpdate;
        completed(text);
      }
    }
  }
}
