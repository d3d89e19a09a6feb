/*
 * Shows the bat selector over the current scene and hands the chosen index back to the caller.
 * Load disables input, finds the highest bat to offer, prepares the screen, waits briefly, clears
 * the current screen and displays the selector. A selection calls selectBat, restores the screen,
 * disposes the selector and re-enables input.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
  public class BatSelectorLoader : IDisposable
  {
    private readonly Action<Action> clearScreen;
    private readonly Action<Action> restoreScreen;
    private readonly Action<int> selectBat;
    private IBatSelector screen;

    public BatSelectorLoader(Action<Action> clearScreen, Action<Action> restoreScreen, Action<int> selectBat)
    {
      this.clearScreen = clearScreen;
      this.restoreScreen = restoreScreen;
      this.selectBat = selectBat;
    }

    public void Dispose()
    {
      screen.DisposeIfNotNull();
    }

    public void Load(int initialIndex, int? maxBatId = null)
    {
      Context.Input.Disable();

      // Starts at maxBatId or 0 and rises to the highest unlocked index; for example, a null
      // maximum with bats 0 to 2 and 4 unlocked gives 4. Locked bats never lower it.
      var currentBatIndex = maxBatId ?? 0;
      for (var i = 0; i < BatData.Count; ++i)
      {
        var bat = Settings.Career.Bats[i];
        if (!bat.IsLocked && i > currentBatIndex) currentBatIndex = i;
      }

      var batSelectorModels = BatSelectorModel.CreateFromBatData(currentBatIndex);

      screen = SL.Get<IScreenFactory>().CreateBatSelector(OnBatSelected, initialIndex, batSelectorModels);

      Start.With(screen.Prepare).Wait(0.1f)
        .Then(clearScreen)
        .Then(screen.Display)
        .Run();
    }

    private void OnBatSelected(int index)
    {
      // Ignores a selection when Load has not created a screen.
      if (screen == null) return;

      Context.Input.Disable();

      selectBat(index);

      Start.With(restoreScreen)
        .Then
        (
          () =>
          {
            screen.DisposeIfNotNull();

            Context.Input.Enable();
          }
        )
        .Run();
    }
  }
}
