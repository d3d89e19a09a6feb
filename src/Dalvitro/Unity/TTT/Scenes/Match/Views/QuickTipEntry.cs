/*
 * Pairs a quick tip with an importance weight and an optional display condition, which is checked
 * again each time CanBeDisplayed is read.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.Scenes.Match.Views
{
  public class QuickTipEntry
  {
    private readonly Func<bool> predicate;
    private readonly QuickTip quickTip;

    public QuickTipEntry(float importance, int fontSize, string text, Func<bool> predicate = null)
    {
      Importance = importance;
      // With no predicate given, the entry can always be displayed.
      this.predicate = predicate ?? (() => true);
      quickTip = new QuickTip(fontSize, text);
    }

    public bool CanBeDisplayed
    {
      get { return predicate(); }
    }

    public float Importance { get; private set; }

    public QuickTip GetQuickTip()
    {
      return quickTip;
    }
  }
}
