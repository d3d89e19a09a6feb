/*
 * Builds a controls settings screen whose toggles and sliders write straight into a settings
 * object, and a back handler that saves settings before moving to the settings screen. It also
 * holds a family of alert dialogues that draw an icon, title, body and buttons into a panel owned
 * by a sliding popup. AlertFeedbackService keeps one popup, swaps dialogues into it, and slides it
 * in behind a background dim only when it is not already showing. GameFlow routes connection calls
 * to its GameContext and turns item, achievement and challenge events into profile updates
 * followed by view animations and outside callbacks.
 */
using Lanrimex.Unity.Core;
using System;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime {
  /// <summary>
  /// Screen state is fixed at construction, and Build creates the panels, then the controls inside
  /// them, then subscribes the handlers. Teardown releases all of these, so the panel and control
  /// fields are only valid between Build and Teardown.
  /// </summary>
  public sealed class ControlsScreen : GameScreen {
    private readonly Node parent;
    private readonly Skin skin;
    private readonly Vec2 position;
    private readonly GameSettings.ControlsSettings settings;
    private readonly bool helpEnabled;
    private readonly ControlsTranslations translations;

    private Panel gripPanel, offsetPanel, touchPanel, opacityPanel;
    private ToggleControl gripToggle, touchToggle;
    private SliderControl offsetSlider, opacitySlider;
    private HelpDialogue helpDialogue;

    public ControlsScreen(Node i, Skin n, Vec2 o, GameSettings.ControlsSettings p, bool q, ControlsTranslations r) {
      parent = i;
      skin = n;
      position = o;
      settings = p;
      helpEnabled = q;
      translations = r;
    }

    protected override void Build() {
      Root = GameScreen.CreateSheet(parent, "ControlsSheet", position);
      // The four panels are spaced by multiples of this value. For example, 94 gives offsets of 0,
      // 94, 188 and 282.
      int height = Toolbox.Random<int>(90, 98);

      gripPanel = GameScreen.CreateHelpPanel(Root, skin, "GripPanel", 0f, PanelAnchor.Center, translations.Grip.Value.ToUpper(), delegate {
        // The callback also checks the flag itself, so it opens no dialogue when help is off, even
        // if the panel fires the callback.
        if (!helpEnabled)
          return;

        // Only the most recently opened help dialogue is kept in this field, and that is the one
        // Teardown disposes.
        helpDialogue = new GripHelpDialogue(translations);
        helpDialogue.Show(null);
      }, helpEnabled);
      touchPanel = GameScreen.CreateCardPanel(Root, skin, "TouchPanel", height, PanelAnchor.Top, translations.Touch.Value.ToUpper(), delegate {
        if (!helpEnabled)
          return;

        helpDialogue = new TouchHelpDialogue(translations);
        helpDialogue.Show(null);
      }, helpEnabled);
      offsetPanel = GameScreen.CreateHelpPanel(Root, skin, "OffsetPanel", height * 2, PanelAnchor.Bottom, translations.Offset.Value.ToUpper(), delegate {
        if (!helpEnabled)
          return;

        helpDialogue = new OffsetHelpDialogue(translations);
        helpDialogue.Show(null);
      }, helpEnabled);
      opacityPanel = GameScreen.CreateCardPanel(Root, skin, "OpacityPanel", height * 3, PanelAnchor.Right, translations.Opacity.Value.ToUpper(), delegate {
        if (!helpEnabled)
          return;

        helpDialogue = new OpacityHelpDialogue(translations);
        helpDialogue.Show(null);
      }, helpEnabled);

      // Each control starts from the current setting value, and the matching handler below writes
      // every later change back into the same settings object.
      gripToggle = GameScreen.CreateToggle(gripPanel, skin, translations.GripOn.Value, translations.GripOff.Value, settings.IsGripVisible);
      touchToggle = GameScreen.CreateToggle(touchPanel, skin, translations.TouchOn.Value, translations.TouchOff.Value, settings.IsTouchVisible);

      // Offset runs from -10 to 10 and opacity from 0 to 10, and the sliders report float values.
      offsetSlider = GameScreen.CreateSlider(offsetPanel, skin, -10, 10, settings.Offset);
      opacitySlider = GameScreen.CreateSlider(opacityPanel, skin, 0, 10, settings.Opacity);

      gripToggle.Toggled += OnGripToggled;
      touchToggle.Toggled += OnTouchToggled;

      offsetSlider.ValueChanged += OnOffsetChanged;
      opacitySlider.ValueChanged += OnOpacityChanged;
    }

    protected override void Teardown() {
      // Controls are disposed before the panels that contain them, and Root, which holds every
      // panel, is disposed last.
      DisposeUtil.Dispose(gripToggle);
      DisposeUtil.Dispose(offsetSlider);
      DisposeUtil.Dispose(opacitySlider);
      DisposeUtil.Dispose(touchToggle);
      DisposeUtil.Dispose(helpDialogue);
      DisposeUtil.Dispose(gripPanel);
      DisposeUtil.Dispose(offsetPanel);
      DisposeUtil.Dispose(opacityPanel);
      DisposeUtil.Dispose(touchPanel);
      DisposeUtil.Dispose(Root);
    }

    public override void GetTitle(Action<string> i) {
      // The callback is invoked at once with the localized title, so callers get the title
      // synchronously.
      i.Invoke(translations.Title.Value);
    }

    private void OnGripToggled(bool i) {
      // No validation or saving happens here. The value is stored as given, and saving is left to
      // the back handler of the view.
      settings.IsGripVisible = i;
    }

    private void OnTouchToggled(bool i) {
      settings.IsTouchVisible = i;
    }

    private void OnOffsetChanged(float i) {
      settings.Offset = i;
    }

    private void OnOpacityChanged(float i) {
      settings.Opacity = i;
    }
  }

  public sealed class ControlsScreenView : ScreenView {
    public ControlsScreenView(GameContext i) : base(i) {
    }

    public override void OnBack() {
      // Navigation runs inside the save callback, so the settings screen opens only after saving
      // has reported completion.
      Context.Settings.Save(delegate {
        Navigate(new SettingsScreenView(Context));
      });
    }
  }

  /// <summary>
  /// Base for popup dialogues. The hosting popup calls Build, which records the panel layout and
  /// calls BuildContent, and subclasses compose the Add helpers there. Every Add helper draws into
  /// Content and reads panel and columns, so they must run during or after Build.
  /// </summary>
  public abstract class AlertFeedbackDialogue : IDisposable {
    protected readonly string Message;
    protected readonly float? Width;
    private readonly bool closable;
    protected readonly string Title;
    private Vec2 closeButtonPosition, iconPosition;
    protected SpriteNode Content;
    private Panel panel;
    private int columns;

    protected AlertFeedbackDialogue(string i, string n, float? o, bool p) {
      Title = i;
      Message = n;
      Width = o;
      closable = p;
    }

    /// <summary>
    /// Default back-key behaviour does nothing, and subclasses override it to react to the back
    /// button.
    /// </summary>
    public virtual void OnBack() { }

    public void OnShown() {
      // Called by the popup once it is on screen. It releases the input block that the close and
      // action buttons set when pressed.
      UnlockInput();
    }

    public void Dispose() { }

    public void ClearContent(Action i) {
      // Content is disposed only after the exit step finishes, then the caller continues. The base
      // PlayExit runs its callback at once, so by default this is immediate.
      PlayExit(delegate {
        DisposeUtil.Dispose(Content);
        i.Invoke();
      });
    }

    public void Build(Panel i, int n, Vec2 o, Vec2 p) {
      // A fresh Content node under the panel receives every element of this dialogue, so
      // ClearContent can remove them in one dispose.
      Content = new SpriteNode("Content", default(Size2?), default(Vec2?), i, null, 0f);
      panel = i;
      columns = n;
      iconPosition = o;
      closeButtonPosition = p;

      BuildContent(i);
    }

    protected void LockInput() {
      InputBlocker.Instance.Block();
    }

    protected virtual void OnClose() { }

    protected virtual void Complete(Action i = null) {
      // Input is blocked before the action runs, and it stays blocked until something calls
      // UnlockInput, such as OnShown.
      InputBlocker.Instance.Block();
      SafeAction.Invoke(i);
    }

    protected virtual void UnlockInput() {
      InputBlocker.Instance.Unblock();
    }

    protected virtual void PlayExit(Action i) {
      i();
    }

    protected virtual void BuildContent(Panel i) { }

    protected void AddBody(string i, float? n = default(float?)) {
      // With no explicit width, body text wraps at (columns - 1) * 36 scaled units. The service's
      // 16 columns give 15 * 36 = 540 before scaling.
      Label.Create("Body", i, null, FontLibrary.Faces.Body, ScaleX.Of(ScaleX.Of(28f)),
        Content, new Vec2(panel.Size.Width / 2f, ScaleY.Of(ScaleY.Of(127f))), null, 2f + Label.Jitter(0.1f),
        null, null, null, n.HasValue ? n.Value : ScaleX.Of(ScaleX.Of((columns - 1) * 36f)),
        null, LabelLayout.Paragraph, LabelOverflow.Wrap, LabelEffect.None,
        null, null, null, null, null, null,
        null, null, null, null, false);
    }

    protected void AddCloseButton() {
      // Non-closable dialogues get no close button at all. Back-key handling still goes through
      // OnBack.
      if (!closable)
        return;

      UIUtils.CloseButton(Content, panel.Overlay, delegate {
        // Input is locked first so that no further taps reach the dialogue while the subclass's
        // close reaction runs.
        LockInput();
        OnClose();
      }, Pivot.TopLeft, default(Vec2?), default(Margin?), 2f, closeButtonPosition, "Close Button");
    }

    protected void AddIcon(IconId i) {
      // The icon is placed at the position the popup computed, centred just above the panel's top
      // edge.
      UIUtils.Icon(Content, Atlases.Icons, i, iconPosition, default(Size2?), default(Vector3),
        5f, 1f, "Icon", Pivot.Top);
    }

    protected void AddTitle(string i) {
      // Title width uses 35 per column instead of the body's 36. With 16 columns that is 15 * 35 =
      // 525 before scaling.
      Label.Create("Title", i, null, FontLibrary.Faces.Title, ScaleX.Of(ScaleX.Of(40f)),
        Content, new Vec2(panel.Size.Width / 2f, ScaleY.Of(ScaleY.Of(110f))), null, 2f + Label.Jitter(0.1f),
        null, null, null, ScaleX.Of(ScaleX.Of((columns - 1) * 35)),
        null, LabelLayout.SingleLine, LabelOverflow.Wrap, LabelEffect.Outline,
        null, null, null, ScaleX.Of(ScaleX.Of(4f)), Palette.Grey, null,
        null, null, null, null, false);
    }
  }

  /// <summary>
  /// A dialogue with a single action button. If no separate close action is given, the close button
  /// and back key run the same action as the main button.
  /// </summary>
  public class ActionAlertFeedbackDialogue : AlertFeedbackDialogue {
    private readonly string actionText;
    private readonly Action action, closeAction;
    private readonly IconId icon;

    public ActionAlertFeedbackDialogue(string i, string n, string o, Action p, float? q, bool r = true, IconId? s = default(IconId?),
      Action t = null) : base(i, n, q, r) {
      actionText = o;
      action = p;
      // For example, passing only p makes button, close and back all call p, while passing t sends
      // close and back to t instead.
      closeAction = t ?? p;
      icon = s ?? IconIds.Exclamation;
    }

    public override void OnBack() {
      OnClose();
    }

    protected override void OnClose() {
      closeAction.Invoke();
    }

    protected override void BuildContent(Panel i) {
      AddIcon(icon);
      AddCloseButton();
      AddTitle(Title);
      AddBody(Message, Width);

      // The action button sits horizontally centred, 70 scaled units above the panel's bottom
      // edge, and it locks input before running the action.
      UIUtils.TextButton(Content, actionText, Pivot.Center, delegate {
        LockInput();

        action();
      }, 2f, new Vec2(i.Size.Width / 2f, i.Size.Height - ScaleY.Of(ScaleY.Of(70f))), "TextButton");
    }
  }

  public sealed class QuitAlertFeedbackDialogue : ActionAlertFeedbackDialogue {
    /// <summary>
    /// Uses the shared localized Continue text as the button label, so callers supply only the
    /// title, message and action.
    /// </summary>
    public QuitAlertFeedbackDialogue(string i, string n, Action o, float? p = default(float?), bool q = true, IconId? r = default(IconId?),
      Action s = null) : base(i, n, Localization.Get("CommonTranslations.Continue"), o, p, q, r, s) { }
  }

  /// <summary>
  /// A message-only dialogue with no action button. Closing does nothing beyond locking input
  /// unless a close action is supplied.
  /// </summary>
  public sealed class CloseAlertFeedbackDialogue : AlertFeedbackDialogue {
    private readonly IconId icon;
    private readonly Action closeAction;

    public CloseAlertFeedbackDialogue(string i, string n, float? o = default(float?), bool p = true, IconId? q = default(IconId?),
      Action r = null) :
      base(i, n, o, p) {
      closeAction = r;
      icon = q ?? IconIds.Exclamation;
    }

    protected override void OnClose() {
      if (closeAction != null)
        closeAction.Invoke();
    }

    protected override void BuildContent(Panel i) {
      AddIcon(icon);
      AddCloseButton();
      AddTitle(Title);
      AddBody(Message, Width);
    }
  }

  /// <summary>
  /// Hosts one dialogue at a time inside a card panel and moves that panel on and off screen with
  /// 0.4 second linear tweens. While shown, its back handler sits on the shared back-button stack.
  /// </summary>
  public sealed class AlertFeedbackPopup : SpriteNode {
    private readonly BackButtonStack backButtons;
    private readonly Vec2 closeButtonPosition, iconPosition;
    private readonly Panel panel;
    private readonly int columns;
    private readonly Vec2 restPosition;
    private readonly float targetDepth;
    private AlertFeedbackDialogue dialogue;
    private bool isShown;

    private AlertFeedbackPopup(string i, Size2? n, Node o, RenderLayer p, float q, int r, int s, AlertFeedbackDialogue t,
      Vec2? u = default(Vec2?)) :
      base(i, n, u, o, p, q) {
      backButtons = Services.Get<BackButtonStack>();
      panel = UIUtils.CardPanel(this, r, s, default(Vec2), 0f, "Black Panel");
      // The popup starts fully off screen until one of the slide-in methods places it.
      Position = Vec2.ToScreen(new Vec2(-ScreenSize.Width, -ScreenSize.Height));

      // By default the panel is centred. For example, on a 1920x1080 screen a 800x600 panel rests
      // at (560, 240).
      restPosition = u ?? new Vec2(ScreenSize.Width / 2f - panel.Size.Width / 2f, ScreenSize.Height / 2f - panel.Size.Height / 2f);
      targetDepth = q;
      dialogue = t;
      this.columns = r;
      // Both positions are relative to the panel. Negative Y places the icon and close button
      // slightly above its top edge.
      iconPosition = new Vec2(panel.Size.Width / 2f, -ScaleY.Of(ScaleY.Of(50f)));
      closeButtonPosition = new Vec2(panel.Size.Width - ScaleX.Of(ScaleX.Of(50f)), -ScaleY.Of(ScaleY.Of(21f)));
      t.Build(panel, r, iconPosition, closeButtonPosition);
    }

    public static AlertFeedbackPopup Create(int i, int n, AlertFeedbackDialogue o, Vec2? p = default(Vec2?),
      Node q = null, RenderLayer r = null, float s = 0f, string t = "Dialogue") {
      // Argument order differs from the constructor: i and n become the panel's columns and rows,
      // and s becomes the depth.
      return new AlertFeedbackPopup(t, default(Size2?), q, r, s, i, n, o, p);
    }

    public void Hide(Action i = null) {
      SlideOutAbove(i);
    }

    [Animated]
    public void SlideOutAbove(Action i = null) {
      // The popup moves up to 150 scaled units beyond the screen height, so the panel ends fully
      // out of view before OnHidden runs.
      Tweener.MoveTo(this, null, iTween.EaseType.linear, null, null, 0.4f, null,
        ScreenSize.Height + ScaleY.Of(ScaleY.Of(150f)), null, iTween.LoopType.none, delegate {
          OnHidden(i);
        }, null);
    }

    [Animated]
    public void SlideOutBelow(Action i = null) {
      Tweener.MoveTo(this, null, iTween.EaseType.linear, null, null, 0.4f, null,
        -ScreenSize.Height, null, iTween.LoopType.none, delegate {
          OnHidden(i);
        }, null);
    }

    public void Show(Action i = null) {
      SlideInFromBelow(i);
    }

    [Animated]
    public void SlideInFromBelow(Action i = null) {
      // The popup is reset below the screen and its depth is restored before every slide, so it
      // always enters from the same place whatever its last exit was.
      Position = Vec2.ToScreen(new Vec2(restPosition.X, -ScreenSize.Height));
      Depth = targetDepth;

      Tweener.MoveTo(this, null, iTween.EaseType.linear, null, null, 0.4f, null,
        restPosition.Y, null, iTween.LoopType.none, delegate {
          OnShown(i);
        }, null);
    }

    [Animated]
    public void SlideInFromAbove(Action i = null) {
      Position = Vec2.ToScreen(new Vec2(restPosition.X, ScreenSize.Height));
      Depth = targetDepth;

      Tweener.MoveTo(this, null, iTween.EaseType.linear, null, null, 0.4f, null,
        restPosition.Y, null, iTween.LoopType.none, delegate {
          OnShown(null);
        }, null);
    }

    private void OnShown(Action i = null) {
      // The order is unblock input, mark as shown, register the back handler, then run the
      // caller's callback.
      dialogue.OnShown();

      isShown = true;

      // This push must be matched by the pop in OnHidden. OnDestroyed also removes the handler in
      // case the popup is destroyed while still shown.
      backButtons.Push(OnBackPressed);

      ActionRunner.Run(i);
    }

    public void SetDialogue(AlertFeedbackDialogue i) {
      // The previous dialogue is disposed before being replaced. A null dialogue leaves the panel
      // empty, because Build is skipped.
      dialogue.Dispose();
      dialogue = i;

      if (dialogue == null)
        return;

      dialogue.Build(panel, columns, iconPosition, closeButtonPosition);
    }

    [Animated]
    public void SwitchTo(AlertFeedbackDialogue i, Action n = null) {
      // The old dialogue's content is cleared first, and then the new one is built. If the popup
      // is already visible, only the new dialogue's OnShown runs and n is skipped. Otherwise n
      // runs, which lets the caller slide the popup in.
      dialogue.ClearContent(delegate {
        SetDialogue(i);

        if (isShown)
          dialogue.OnShown();
        else
          ActionRunner.Run(n);
      });
    }

    private void OnBackPressed() {
      dialogue.OnBack();
    }

    private void OnHidden(Action i) {
      backButtons.Pop(OnBackPressed);

      dialogue.OnHidden(i);
      isShown = false;
    }

    protected override void OnDestroyed() {
      base.OnDestroyed();

      DisposeHelper.Dispose(dialogue);
      backButtons.Remove(OnBackPressed);
    }
  }

  /// <summary>
  /// Owns one popup that starts with an empty dialogue. Each Show method builds a dialogue, swaps
  /// it in through Present, and plays a sound.
  /// </summary>
  public sealed class AlertFeedbackService : IDisposable {
    private readonly AlertTranslations translations;
    private AlertFeedbackPopup popup;
    private BackgroundDim.Fade dim;

    public AlertFeedbackService(AlertTranslations i) {
      translations = i;
      CreatePopup();
    }

    public void Hide(Action i = null) {
      // The outside callback runs before input is unblocked, and both happen only after the
      // slide-out tween completes.
      popup.Hide(delegate {
        SafeAction.Invoke(i);
        InputBlocker.Instance.Unblock();
      });
      Sounds.Instance.DialogueClose().Play(0f);
      // The dim fades over 0.4 seconds, the same length as the popup slide, so both finish
      // together.
      if (dim != null)
        dim.FadeTo(0f, 0.4f);
    }

    public void ShowNoInternet() {
      Present(new MessageDialogue(translations.NoInternetTitle.Value, translations.NoInternetMessage.Value, default(float?), false, null));
      Sounds.Instance.DialogueOpen().Play(0f);
    }

    public void Dispose() {
      DisposeUtil.Dispose(popup);
      DisposeUtil.Dispose(dim);
    }

    public void ShowQuitWaiting(Action i) {
      Present(new QuitAlertFeedbackDialogue(translations.WaitingQuitTitle.Value, translations.WaitingQuitMessage.Value, i, default(float?), false, default(IconId?), null));
      Sounds.Instance.DialogueOpen().Play(0f);
    }

    public void ShowQuitGame(Action i) {
      Present(new QuitAlertFeedbackDialogue(translations.InGameQuitTitle.Value, translations.InGameQuitMessage.Value, i, default(float?), false, default(IconId?), null));
      Sounds.Instance.DialogueOpen().Play(0f);
    }

    public void ShowExit(Action i) {
      Present(new ExitDialogue(translations.ExitTitle.Value, translations.ExitMessage.Value, i, ScaleMin.Of(ScaleMin.Of(450f)), false, default(IconId?), null));
      Sounds.Instance.DialogueOpen().Play(0f);
    }

    public void ShowUpdateAvailable(string i, Action n, Action o) {
      // This is the only alert here created closable, so it gets a close button. Closing runs o,
      // while the Update Now button runs n.
      Present(new ActionAlertFeedbackDialogue(translations.UpdateAvailableTitle.Value, TextUtil.Format(translations.UpdateAvailableMessage.Value, i), translations.UpdateNow.Value,
         n, ScaleMin.Of(ScaleMin.Of(550f)), true, IconIds.Exclamation, o));
      Sounds.Instance.DialogueOpen().Play(0f);
    }

    public void ShowNoUpdate(string i, Action n) {
      Present(new ExitDialogue(translations.NoUpdateTitle.Value, TextUtil.Format(translations.NoUpdateMessage.Value, i), n, ScaleMin.Of(ScaleMin.Of(550f)), false, IconIds.Exclamation, null));
      Sounds.Instance.DialogueOpen().Play(0f);
    }

    public void ShowPlatformNotice(string i, Action n, Action o) {
      Present(new ChoiceDialogue(translations.PlatformTitle.Value, TextUtil.Format(translations.PlatformMessage.Value, i), n, o, default(float?), false));
      Sounds.Instance.Notice().Play(0f);
    }

    public void ShowLowBalance(string i, Action n) {
      Present(new QuitAlertFeedbackDialogue(translations.LowBalanceTitle.Value, TextUtil.Format(translations.LowBalanceMessage.Value, i), n, ScaleMin.Of(ScaleMin.Of(500f)), false, default(IconId?), null));
      Sounds.Instance.DialogueOpen().Play(0f);
    }

    public void ShowNotEnoughCoins(string i, Action n) {
      // Coins and gems share the low-balance title and message, and only the formatted argument
      // differs.
      ShowLowBalance(i, n);
    }

    public void ShowNotEnoughGems(string i, Action n) {
      ShowLowBalance(i, n);
    }

    public void ShowMissingItem(string i, Action n) {
      Present(new MessageDialogue(translations.MissingItemTitle.Value, TextUtil.Format(translations.MissingItemMessage.Value, i), default(float?), true,
         delegate {
           // Closing this dialogue hides the popup, replaces it with a fresh one, and only then
           // calls n.
           RefreshAndContinue(n);
         }));
      Sounds.Instance.DialogueOpen().Play(0f);
    }

    private void RefreshAndContinue(Action i) {
      Hide(delegate {
        CreatePopup();
        i();
      });
    }

    private void CreatePopup() {
      // 16 columns by 11 rows at depth 15. The dim created in OnDialogueReady uses depth 14.
      popup = AlertFeedbackPopup.Create(16, 11, new EmptyDialogue(), default(Vec2?), null, null, 15f, "Dialogue");
    }

    private void Present(AlertFeedbackDialogue i) {
      // When the popup is hidden, OnDialogueReady runs after the swap to show the dim and slide
      // in. When it is already shown, the dialogue is replaced in place.
      popup.SwitchTo(i, OnDialogueReady);
    }

    private void OnDialogueReady() {
      // A new dim is created on each slide-in and stored, so Hide fades the one most recently
      // shown.
      dim = BackgroundDim.Show(0f, 0.4f, 0.9f, 14f, null, null);
      popup.SlideInFromBelow(null);
    }
  }

  /// <summary>
  /// Wraps a GameContext that gets this flow's handlers for items, challenges and achievements.
  /// Join, Leave and Rejoin pass straight to the context's connection.
  /// </summary>
  public sealed class GameFlow : Flow<GameWindow> {
    private readonly GameContext context;
    private readonly Action<Achievement> achievementShown;
    private readonly Action<Challenge> challengeShown;
    private readonly PlayerProfile profile;

    public GameFlow(PlayerProfile i, GameTexts n, Action o, Action<Challenge> p, Action<Achievement> q, ApiClient r) : base(false) {
      profile = i;
      challengeShown = p;
      achievementShown = q;

      context = new GameContext(this, n, new Action<InventoryItem[]>(OnItemsReceived), new Action<Challenge>(OnChallengeCompleted), new Action<Achievement>(OnAchievementUnlocked),
        o, r);
    }

    public void Leave() {
      context.Connection.Leave();
    }

    public void Join(string i) {
      context.Connection.Join(i);
    }

    public void Rejoin() {
      context.Connection.Rejoin();
    }

    private void OnItemsReceived(InventoryItem[] i) {
      // The inventory is replaced with the received items before the view refreshes, so the view
      // reads the new contents.
      profile.Inventory.SetItems(i);

      View.RefreshItems();
    }

    private void OnAchievementUnlocked(Achievement i) {
      // The reward is added to the profile at once, and the outside callback waits until the
      // reward animation finishes.
      profile.AddReward(i.Reward);

      View.PlayReward(delegate {
        achievementShown(i);
      });
    }

    private void OnChallengeCompleted(Challenge i) {
      // The challenge is marked as seen before the reward is granted and the animation plays.
      i.Progress.Seen = 1;
      profile.AddReward(i.Reward);

      View.PlayReward(delegate {
        challengeShown(i);
      });
    }

    protected override void OnDisposed() {
      // Disposing the flow disposes the context it created in the constructor.
      context.Dispose();
    }
  }
}
