/*
 * Hands out quick tips from a fixed set of entries, either in turn or at random; GetNext saves its
 * round-robin position in the history setting so the rotation carries on across calls.
 */
using System;
using System.Linq;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.Services;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Views
{
  public class QuickTipProvider
  {
    private readonly QuickTipEntry[] quickTipEntries;

    public static QuickTipProvider CreateForCareer()
    {
      return new QuickTipProvider(SL.Get<IScreenFactory>().TempWidgets.CreateQuickTips().GetQuickTipEntries());
    }

    public static QuickTipProvider CreateForQuickGame()
    {
      return new QuickTipProvider(SL.Get<IScreenFactory>().TempWidgets.CreateQuickTips().GetQuickTipEntries());
    }

    private QuickTipProvider(QuickTipEntry[] tips)
    {
      quickTipEntries = tips;
    }

    public QuickTip GetNext()
    {
      QuickTipEntry entry;
      var iteration = Settings.History.LastQuickTip;
      var infiniteLoop = 0;

      // Stop after a 100 iterations, will respect predicate checks though
      do
      {
        // Wraps after the last entry: with three entries and a saved position of 2, the next index
        // is 0; otherwise the saved position is incremented and used.
        if (iteration >= quickTipEntries.Length - 1)
          Settings.History.LastQuickTip = iteration = 0;
        else
          iteration = ++Settings.History.LastQuickTip;

        entry = quickTipEntries[iteration];

        if (entry.CanBeDisplayed)
          break;

      } while (infiniteLoop++ < 100);
        
      // If no entry passes its predicate within the loop, the last one examined is returned
      // anyway.
      return entry.GetQuickTip();
    }

    public QuickTip GetRandom()
    {
      var random = UnityEngine.Random.Range(0f, 1f);
      
      // A roll of 0.7 keeps only displayable entries with importance 0.7 or more; if none qualify,
      // the first entry is used instead.
      var randomEntryWithImportance = quickTipEntries
        .Where(e => e.CanBeDisplayed && e.Importance >= random)
        .ToArray()
        .GetRandom();

      return randomEntryWithImportance == null 
        ? quickTipEntries[0].GetQuickTip() 
        : randomEntryWithImportance.GetQuickTip();
    }
  }
}
