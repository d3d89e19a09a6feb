/*
 * Connects the in-match event sheet's view to bat and skin changes. The constructor builds the
 * view with two request callbacks, subscribes to P1SkinChangedEvent under a token, and configures
 * a BatSelectorLoader. A bat picked in the selector goes to the changeBat callback, then to the
 * model, then out as a broadcast InMatchHumanBatChange event. Dispose releases the token, the
 * loader and the view, once.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.Widget.Sheets.MatchEventDescription
{
  public class MatchEventDescriptionController : IEventDescriptionController
  {
    private readonly MatchEventDescriptionViewModel model;
    private readonly Action<int> changeBat;
    private readonly QuickTipProvider quickTipProvider;
    private readonly Action<Action> requestClearScreen;
    private readonly Action<Action> requestRestoreScreen;
    private readonly ActionsToken token;
    private readonly MatchEventDescriptionView view;
    private BatSelectorLoader batSelectorLoader;
    private bool disposed;
    private uint quickTipRequestCount;

    public MatchEventDescriptionController(MatchEventDescriptionViewModel model, Action<int> changeBat, QuickTipProvider quickTipProvider, IEventSheetTranslations translations, Action<Action> requestClearScreen, Action<Action> requestRestoreScreen)
    {
      this.model = model;
      this.changeBat = changeBat;
      this.quickTipProvider = quickTipProvider;
      this.requestClearScreen = requestClearScreen;
      this.requestRestoreScreen = requestRestoreScreen;
      view = new MatchEventDescriptionView(model, OnBatChangeRequested, OnQuickTipRequested, translations);

      token = new ActionsToken();
      // The subscription is tied to this token, and disposing the token in Dispose ends skin
      // updates.
      Context.Eventing.SubscribeToEvent<P1SkinChangedEvent>(OnSkinChanged, token);

      Configure();
    }

    public IInstance Parent
    {
      get => view.Parent;
      set => view.Parent = value;
    }

    private void Configure()
    {
      // Three callbacks go to the loader. requestClearScreen is the first. The second refreshes
      // the view's bat, then passes oc on to requestRestoreScreen. The third handles a chosen
      // index.
      batSelectorLoader = new BatSelectorLoader(requestClearScreen, oc =>
      {
        view.UpdateBat();
        requestRestoreScreen(oc);
      }, i =>
      {
        // The game's bat changes first, then the model, then other listeners learn of it through
        // the broadcast.
        changeBat(i);
        model.UpdateBatIndex(i);
        Context.Eventing.BroadcastEvent(new InMatchHumanBatChange(i));
      });
    }

    public void Disable()
    {
      view.Disable();
    }

    public void Display(Action onComplete)
    {
      // Nothing is shown here, so completion is reported at once, on the caller's stack.
      onComplete();
    }

    public void Dispose()
    {
      // Repeat calls return early, so the token, loader and view are each disposed only once.
      if (disposed)
        return;

      disposed = true;
      token.Dispose();
      batSelectorLoader.DisposeIfNotNull();
      view.DisposeIfNotNull();
    }

    public void Enable()
    {
      view.Enable();
    }

    public string GetTickerText()
    {
      return model.TickerText;
    }

    public void Prepare(Action onComplete = null)
    {
      // Loads the view's resources, waits 0.1 seconds, then runs onComplete.
      Chains.Start.With(view.LoadResources).Wait(0.1f).Then(onComplete).Run();
    }

    private void OnBatChangeRequested()
    {
      // Input is disabled before the selector loads with the current bat index and MaxBatId as its
      // bound.
      Context.Input.Disable();
      batSelectorLoader.Load(model.BatIndex, model.MaxBatId);
    }

    private void OnSkinChanged(P1SkinChangedEvent e)
    {
      UpdateSkin(e.SkinId);
    }

    private void OnQuickTipRequested()
    {
      var newLimitedTip = quickTipProvider.GetNext();
      view.QuickTips.Update(newLimitedTip);
      quickTipRequestCount++;
    }

    private void UpdateSkin(ushort id)
    {
      // Takes the id from P1SkinChangedEvent, stores it in the model, then has the view refresh
      // the bat skin.
      model.UpdateSkinIndex(id);
      view.UpdateBatSkin();
    }
  }
}
