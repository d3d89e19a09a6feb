/*
 * Runs the intro for a group-based tournament event. Prepare builds a knockout visualisation from
 * the model and Display animates it. When the knockout continues, a league table for the group
 * stage is built and shown in its place. The hide field is repointed to whichever screen was built
 * last, so Hide acts on that screen. The back handler pushed in the constructor routes back
 * presses to onQuit, and Dispose pops it and disposes whichever screens exist.
 */
using System;
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.Knockout.Vertical
{
  public partial class GroupBasedKnockoutIntroVisualisation : ICareerEventIntro, IDisposable
  {
    #region Implementation of ICareerEventIntro

    public void PlaySelectSound()
    {
      Effects.EnterEvent().Play();
    }

    public void Display(Action onComplete)
    {
      // Input is re-enabled only after the group-stage animation ends, then the caller is told the
      // intro is shown.
      Start.With(knockout.AnimateToGroupStage).Then(Input.Enable).Then(onComplete).Run();
    }

    public void Hide(Action onComplete)
    {
      // Before Prepare this does nothing and never calls onComplete.
      hide(onComplete);
    }

    public void Dispose()
    {
      // Removes the back-button handler in case it was never popped by a back press.
      nativeBackListener.EnsureNot(OnNativeBackPressed);
      // Both screens may still be null, since knockout is created only in Prepare and groupStage
      // only after the knockout continues.
      knockout.DisposeIfNotNull();
      groupStage.DisposeIfNotNull();
    }

    #region Implementation of ICareerEventScreen

    public void Prepare(Action onComplete)
    {
      // The knockout's own play callback is a no-op here.
      knockout = new KnockoutVerticalVisualisation(model.Knockout, onQuit, ContinueFromKnockout, b => { }, translations);
      // From here Hide goes to the knockout, replacing the no-op set in the constructor.
      hide = knockout.Hide;

      knockout.PrepareForGroupStage(onComplete);
    }

    #endregion

    #endregion

    #region Constructors

    public GroupBasedKnockoutIntroVisualisation(GroupBasedKnockoutIntroVisualisationModel model, Action onQuit,
                                                Action<IRestartMatches> onPlay,
                                                IKnockoutVerticalTranslations translations)
    {
      this.model = model;
      this.onQuit = onQuit;
      this.onPlay = onPlay;
      this.translations = translations;
      
      nativeBackListener = SL.Get<INativeBackListener>();
      // Registers before Prepare, so back can quit even while the knockout is still being built.
      nativeBackListener.Push(OnNativeBackPressed);

      // Starts as a no-op and is replaced by Prepare and then by ContinueFromKnockout.
      hide = b => { };
    }

    void OnNativeBackPressed()
    {
      // Disables input and unregisters first so a second back press or tap cannot trigger onQuit
      // again.
      Input.Disable();
      nativeBackListener.Pop(OnNativeBackPressed);
      onQuit();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Passed to the knockout as its continue callback. It builds the group-stage table with the
    /// current model, hides the knockout, prepares the next match and then shows it, and only then
    /// re-enables input.
    /// </summary>
    private void ContinueFromKnockout()
    {
      groupStage = SL.Get<IScreenFactory>().Tournament.CreateLeagueTableForGroupStage(onQuit, Play, model.Group, model.Name, 0);
      // Repointed before the chain runs, so a Hide during the transition targets the group stage
      // rather than the knockout.
      hide = groupStage.Hide;
      Start.With(knockout.Hide).Then(PrepareGroupStageForNextMatch).Then(groupStage.DisplayNextMatch).Then(Input.Enable).Run();
    }

    private void Play(IRestartMatches restartMatches)
    {
      // Forwards the league table's play request, with its restart handle, to the caller's onPlay.
      onPlay(restartMatches);
    }

    private void PrepareGroupStageForNextMatch(Action onComplete)
    {
      // Binds model.Match so the step fits the chain's completion-callback shape.
      groupStage.PrepareForNextMatch(model.Match, onComplete);
    }

    #endregion

    #region Vars

    private readonly GroupBasedKnockoutIntroVisualisationModel model;
    private readonly INativeBackListener nativeBackListener;
    private readonly Action<IRestartMatches> onPlay;
    private readonly IKnockoutVerticalTranslations translations;
    private readonly Action onQuit;
    private ILeagueTable groupStage;
    /// <summary>
    /// Takes an onComplete callback so it can be called directly from Hide.
    /// </summary>
    private Action<Action> hide;
    private KnockoutVerticalVisualisation knockout;

    #endregion
  }

  /// <summary>
  /// Holds the data the intro needs. Properties are set only by the constructor.
  /// </summary>
  public class GroupBasedKnockoutIntroVisualisationModel
  {
    #region Properties

    public KnockoutVerticalViewModel Knockout { get; private set; }
    public LeagueMatch Match { get; private set; }
    public Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments.Group Group { get; private set; }
    public string Name { get; private set; }

    #endregion

    #region Constructors

    public GroupBasedKnockoutIntroVisualisationModel(KnockoutVerticalViewModel knockout, LeagueMatch match,
                                                     Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments.Group group,
                                                     string name)
    {
      Knockout = knockout;
      Match = match;
      Group = group;
      Name = name;
    }

    #endregion
  }
}
