/*
 * Builds and runs a modal dialog: a panel with a title, an icon, an optional close button,
 * caller-supplied content and a row of response buttons picked by a DialogResponse style. The
 * static factories build the view, optionally show it, and subscribe to the press events so that a
 * press hides the dialog and runs the caller's callbacks. Showing and hiding move through Pending,
 * Showing, Shown, Hiding and Hidden. A scheduler delay and slide and fade tweens drive these
 * steps, and each tween's completion callback advances the state. Input is locked at the start of
 * a show or hide and unlocked when its animation ends or a pending show is cut short, and the back
 * handler is registered only from the end of the show animation onward. Dispose does nothing while
 * a hide animation runs, and the hide completion then disposes every child view and raises Hidden.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;
    
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// A window which displays a message and may have a response from the user.
    /// </summary>
    public sealed partial class DialogWindowView : ViewBase, IWindow, IDisposable
    {
        /// <summary>
        /// Static, so one material instance is built when the type is first used and is shared by
        /// every dialog.
        /// </summary>
        public static readonly Material DimmerMaterial = SpriteView.CreateMaterial(Assets.Textures.Dialog.Dimmer, Assets.Shaders.Sprite);

        /// <summary>
        /// Faded in together with the content by FadeIn, and each one is disposed in RealDispose.
        /// </summary>
        private readonly IView[] _buttons;
        private readonly IView _content;
        private readonly SpriteView _icon;
        private readonly BackButtonHandler _backHandler;
        private readonly Panel _panel;
        private readonly IView _closeButton;
        private readonly TextView _titleLabel;
        /// <summary>
        /// Set when the slide-out starts and never cleared in this class; while it is true, Dispose
        /// is ignored so that HideAnimationComplete does the disposal.
        /// </summary>
        private bool _isHiding;
        /// <summary>
        /// Set by IWindow.Abort and cleared by IWindow.Show; ShowDelayElapsed checks it so an
        /// aborted window never slides in.
        /// </summary>
        private bool _showAborted;
        private WindowState _state;

        /// <summary>
        /// An event fired when the user selects the cancel button.
        /// </summary>
        public event Action CancelPressed = delegate { };

        /// <summary>
        /// An event fired when the window has been closed and its views disposed.
        /// </summary>
        public event Action Hidden = delegate { };

        /// <summary>
        /// An event fired when the user selects the close button or presses back.
        /// </summary>
        public event Action ClosePressed = delegate { };

        /// <summary>
        /// An event fired when the user selects the continue button.
        /// </summary>
        public event Action ContinuePressed = delegate { };

        /// <summary>
        /// An event fired when the user selects the negative response, e.g. "No".
        /// </summary>
        public event Action NoPressed = delegate { };

        /// <summary>
        /// An event fired when the user selects the "OK" button.
        /// </summary>
        public event Action OkPressed = delegate { };

        /// <summary>
        /// An event fired when the user selects the affirmative response, e.g. "Yes".
        /// </summary>
        public event Action YesPressed = delegate { };

        /// <summary>
        /// Only this class writes the state; the show and hide methods and their tween callbacks
        /// advance it step by step.
        /// </summary>
        public WindowState State
        {
            get { return _state; }
            private set { _state = value; }
        }

        /// <summary>
        /// Creates one wrapped label per paragraph under parent and stacks them downward from
        /// position.
        /// </summary>
        public static void CreateMessageLabels(string message, IView parent, ViewPoint position, string name = "TextLabel",
            float? width = null, float spacing = 0f, Color? color = null, TextAnchor? anchor = null,
            TextAlignment? alignment = null, float depth = 4f)
        {
            // A "|" becomes a line break and a "`" becomes a paragraph break, so "A|B`C" turns
            // into "A\nB\n\nC".
            message = message.Replace("|", "\n").Replace("`", "\n\n");

            // The √ character marks each blank-line pair so the text can be split on a single
            // char, giving ["A\nB", "C"] for the example above. A "\n\n" typed directly in the
            // message also splits, and so does any √ already in the text. An empty message yields
            // one empty paragraph and therefore one label.
            var paragraphs = message.Replace("\n\n", "√").Split('√');
            var labelY = position.Y;
            foreach (var paragraph in paragraphs)
            {
                // Unless the caller overrides them, labels are 370 scaled units wide, white,
                // anchored upper centre, centre aligned and wrapped; the font size is fixed at 28.
                TextView label = TextView.Create(name, paragraph, null, Assets.Fonts.Body, (float)(ScaledWidth)28f, parent,
                    new ViewPoint(position.X, labelY), null, depth + TextView.DepthOffset(0.1f), null, color ?? Color.white, null,
                    (float)(ScaledWidth)(width ?? 370f), null, TextView.Convert(anchor ?? TextAnchor.UpperCenter),
                    TextView.Convert(alignment ?? TextAlignment.Center), LabelOverflow.Wrap, null, null, null, null, null, null,
                    0.9f, null, null, null, false);
                // Each next label starts at the previous label's Y plus its rendered height plus
                // the scaled spacing. With spacing 0, a first label at Y 0 that is 60 high puts
                // the second at Y 60.
                labelY += label.Size.Height + (float)(ScaledHeight)spacing;
            }
        }

        /// <summary>
        /// Returns a deferred builder, so the labels are made only once the dialog supplies its
        /// content view. The default position centres them horizontally using that view's width at
        /// the moment the builder runs.
        /// </summary>
        public static Action<IView> MessageContent(string message, string name = "TextLabel", ViewPoint? position = null,
            float? width = null, float spacing = 0f, Color? color = null, TextAnchor? anchor = null,
            TextAlignment? alignment = null, float depth = 4f)
        {
            return content => CreateMessageLabels(message, content,
                position ?? new ViewPoint(content.Size.Width / 2f, (float)(ScaledHeight)0f),
                name, width, spacing, color, anchor, alignment, depth);
        }

        /// <summary>
        /// Main factory that every other factory reaches. It shows immediately with no delay when
        /// show is true, and the show is routed through the window manager.
        /// </summary>
        [Factory]
        public static DialogWindowView Create(string name, string title, Action<IView> content, int height, DialogIcon icon,
            DialogResponse responseStyle, View parent = null, bool show = true, int fontSize = 18, float lineSpacing = 15f)
        {
            var dialog = new DialogWindowView(name, title, content, fontSize, height, icon, responseStyle, parent, lineSpacing);
            if (show)
            {
                dialog.Show(0f);
            }
            return dialog;
        }

        /// <summary>
        /// Wraps the plain message in MessageContent and keeps a line spacing of 15.
        /// </summary>
        [Factory]
        public static DialogWindowView Create(string name, string title, string message, int height, DialogIcon icon,
            DialogResponse responseStyle, View parent = null, bool show = true, int fontSize = 18)
        {
            return Create(name, title, MessageContent(message), height, icon, responseStyle, parent, show, fontSize, 15f);
        }

        /// <summary>
        /// Uses the Information icon and DialogResponse.None, which CreateResponseButtons maps to
        /// no buttons and CreateCloseResponseButton maps to a blank view. No press handlers are
        /// attached, so closing is left to the caller.
        /// </summary>
        [Factory]
        public static DialogWindowView Create(string name, string title, Action<IView> content, int height,
            View parent = null, bool show = true, int fontSize = 18)
        {
            var dialog = new DialogWindowView(name, title, content, fontSize, height, DialogIcon.Information,
                DialogResponse.None, parent, 15f);
            if (show)
            {
                dialog.Show(0f);
            }
            return dialog;
        }

        [Factory]
        public static DialogWindowView Create(string name, string title, string message, int height,
            View parent = null, bool show = true, int fontSize = 18)
        {
            return Create(name, title, MessageContent(message), height, parent, show, fontSize);
        }

        /// <summary>
        /// Uses a Warning icon. The cancel button and ClosePressed, which the close button and the
        /// back key raise, run the same handler.
        /// </summary>
        [Factory]
        public static DialogWindowView CreateCancel(string name, string title, Action<IView> content, int height,
            Action callback = null, View parent = null, bool show = true, int fontSize = 18)
        {
            var dialog = Create(name, title, content, height, DialogIcon.Warning, DialogResponse.Cancel, parent, show,
                fontSize, 15f);
            // The hide is requested first and the callback then runs at once, before the slide-out
            // finishes; a null callback is skipped.
            Action onCancel = () =>
            {
                dialog.Hide();
                if (callback != null)
                {
                    callback();
                }
            };
            dialog.CancelPressed += onCancel;
            dialog.ClosePressed += onCancel;
            return dialog;
        }

        [Factory]
        public static DialogWindowView CreateCancel(string name, string title, string message, int height,
            Action callback = null, View parent = null, bool show = true, int fontSize = 18)
        {
            return CreateCancel(name, title, MessageContent(message), height, callback, parent, show, fontSize);
        }

        /// <summary>
        /// Same wiring as CreateCancel, except that the Continue button and ClosePressed trigger
        /// the handler.
        /// </summary>
        [Factory]
        public static DialogWindowView CreateContinue(string name, string title, Action<IView> content, int height,
            Action callback = null, View parent = null, bool show = true, int fontSize = 18)
        {
            var dialog = Create(name, title, content, height, DialogIcon.Warning, DialogResponse.Continue, parent, show,
                fontSize, 15f);
            Action onContinue = () =>
            {
                dialog.Hide();
                if (callback != null)
                {
                    callback();
                }
            };
            dialog.ClosePressed += onContinue;
            dialog.ContinuePressed += onContinue;
            return dialog;
        }

        [Factory]
        public static DialogWindowView CreateContinue(string name, string title, string message, int height,
            Action callback = null, View parent = null, bool show = true, int fontSize = 18)
        {
            return CreateContinue(name, title, MessageContent(message), height, callback, parent, show, fontSize);
        }

        /// <summary>
        /// Unlike the other factories, the callback here waits for Hidden, so it runs only after
        /// the slide-out ends and the child views are disposed.
        /// </summary>
        [Factory]
        public static DialogWindowView CreateOk(string name, string title, Action<IView> content, int height,
            Action callback = null, View parent = null, bool show = true, int fontSize = 18,
            DialogIcon icon = DialogIcon.Information, float lineSpacing = 15f)
        {
            var dialog = Create(name, title, content, height, icon, DialogResponse.Ok, parent, show, fontSize, lineSpacing);
            dialog.ClosePressed += () => dialog.Hide();
            dialog.OkPressed += () => dialog.Hide();
            // Both the OK press and the close press only hide the dialog; the callback is tied to
            // Hidden, so either route reaches it exactly when the hide completes.
            dialog.Hidden += () => ActionUtility.SafeInvoke(callback);
            return dialog;
        }

        [Factory]
        public static DialogWindowView CreateOk(string name, string title, string message, int height,
            Action callback = null, View parent = null, bool show = true, int fontSize = 18, float lineSpacing = 15f)
        {
            return CreateOk(name, title, MessageContent(message), height, callback, parent, show, fontSize,
                DialogIcon.Information, lineSpacing);
        }

        /// <summary>
        /// Here height comes before content in the argument order. Close and cancel share one
        /// handler, and OK requests the hide and then calls okCallback straight away.
        /// </summary>
        [Factory]
        public static DialogWindowView CreateOkCancel(string name, string title, int height, Action<IView> content,
            Action okCallback, Action cancelCallback = null, View parent = null, bool show = true, int fontSize = 18,
            DialogIcon icon = DialogIcon.Question)
        {
            var dialog = Create(name, title, content, height, icon, DialogResponse.OkCancel, parent, show, fontSize, 15f);
            Action onCancel = () =>
            {
                dialog.Hide();
                if (cancelCallback != null)
                {
                    cancelCallback();
                }
            };
            dialog.ClosePressed += onCancel;
            dialog.CancelPressed += onCancel;
            // okCallback runs right after Hide is requested, while the slide-out is still
            // starting.
            dialog.OkPressed += () =>
            {
                dialog.Hide();
                okCallback();
            };
            return dialog;
        }

        [Factory]
        public static DialogWindowView CreateOkCancel(string name, string title, int height, string message,
            Action okCallback, Action cancelCallback = null, View parent = null, bool show = true, int fontSize = 18)
        {
            return CreateOkCancel(name, title, height, MessageContent(message), okCallback, cancelCallback, parent, show,
                fontSize, DialogIcon.Question);
        }

        /// <summary>
        /// When hideOnYes is false, the dialog stays open after Yes and yesCallback becomes
        /// responsible for closing it. No and Close share one handler.
        /// </summary>
        [Factory]
        public static DialogWindowView CreateYesNo(string name, string title, Action<IView> content, int height,
            Action yesCallback, Action noCallback = null, View parent = null, bool show = true, bool hideOnYes = true,
            int fontSize = 18, DialogIcon icon = DialogIcon.Question)
        {
            var dialog = Create(name, title, content, height, icon, DialogResponse.YesNo, parent, show, fontSize, 15f);
            Action onNo = () =>
            {
                dialog.Hide();
                if (noCallback != null)
                {
                    noCallback();
                }
            };
            dialog.ClosePressed += onNo;
            dialog.NoPressed += onNo;
            dialog.YesPressed += () =>
            {
                if (hideOnYes)
                {
                    dialog.Hide();
                }
                yesCallback();
            };
            return dialog;
        }

        [Factory]
        public static DialogWindowView CreateYesNo(string name, string title, string message, int height,
            Action yesCallback, Action noCallback = null, float? width = null, View parent = null, bool show = true,
            bool hideOnYes = true, int fontSize = 18, DialogIcon icon = DialogIcon.Question)
        {
            // Only this overload takes a width, which it passes to MessageContent for the message
            // labels.
            return CreateYesNo(name, title, MessageContent(message, "TextLabel", null, width), height, yesCallback,
                noCallback, parent, show, hideOnYes, fontSize, icon);
        }

        /// <summary>
        /// Marks the show as aborted so that ShowDelayElapsed returns early. Only a Pending window
        /// drops straight to Hidden; a Showing or Shown window keeps its state.
        /// </summary>
        void IWindow.Abort()
        {
            _showAborted = true;
            if (State == WindowState.Pending)
            {
                State = WindowState.Hidden;
            }
        }

        /// <summary>
        /// Input is locked before anything else and stays locked until HideAnimationComplete
        /// unlocks it, or until a pending window is aborted. The back handler is removed right away so back cannot fire ClosePressed a
        /// second time during the hide.
        /// </summary>
        void IWindow.Hide()
        {
            InputLock.Instance.Lock();
            _backHandler.Unregister(OnBackPressed);

            if (State == WindowState.Pending)
            {
                // Neither animation will run, so release the locks taken by Show and by this call.
                InputLock.Instance.Unlock();
                InputLock.Instance.Unlock();
                // This calls the public Abort, which goes through the window manager rather than
                // straight to IWindow.Abort.
                Abort();
                return;
            }

            // A window that is already Hiding or Hidden starts no animation here.
            if (State == WindowState.Showing || State == WindowState.Shown)
            {
                // A Shown window waits 0.3 s before sliding out. A window still Showing has its
                // alpha tween stopped and faded to 0 over 0.2 s, and it slides out with no delay.
                var delay = 0.3f;
                if (State == WindowState.Showing)
                {
                    delay = 0f;
                    AlphaTween.Stop(this, true);
                    AlphaTween.To(this, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f,
                        null, null);
                }

                // _isHiding is set before the tween starts, so a Dispose during the 0.4 s
                // slide-out is ignored until HideAnimationComplete.
                State = WindowState.Hiding;
                _isHiding = true;

                // The slide-out lasts 0.4 s, and HideAnimationComplete continues the hide when it
                // ends.
                ViewTween.SlideOut(this, delay, iTween.EaseType.linear, 0.4f, null, iTween.LoopType.none,
                    HideAnimationComplete);
            }
        }

        /// <summary>
        /// Fades only the content and the buttons, all with the same delay; the window's own alpha
        /// is handled by Show and Hide.
        /// </summary>
        void IWindow.FadeIn(float? delay)
        {
            ViewTween.FadeIn(_content, delay);
            foreach (var button in _buttons)
            {
                ViewTween.FadeIn(button, delay);
            }
        }

        void IWindow.Show(float delay)
        {
            // This lock is released in ShowAnimationComplete, or in Hide if the window is still
            // Pending.
            InputLock.Instance.Lock();
            ViewTween.ResetSlide(this, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
            ViewTween.ResetFade(this, null, iTween.EaseType.linear, null, null);
            _showAborted = false;
            ((IWindow)this).FadeIn(delay + 0.4f);
            // The window stays invisible while it is Pending.
            SetAlpha(0f);
            State = WindowState.Pending;
            // The slide-in starts only when the delay has elapsed, and only if no abort arrived in
            // the meantime.
            Scheduler.After(delay).Then(ShowDelayElapsed);
        }

        /// <summary>
        /// The public entry points Abort, Hide and Show forward to the window manager instead of
        /// running the IWindow members directly.
        /// </summary>
        public void Abort()
        {
            WindowManager.Instance.Abort(this);
        }

        /// <summary>
        /// The close sound plays in every state, including when the window is Pending or already
        /// hiding.
        /// </summary>
        public void Hide()
        {
            WindowManager.Instance.Hide(this);
            AudioManager.Instance.CloseSound().Play(0.1f);
        }

        /// <inheritdoc />
        public override void Dispose()
        {
            // While a hide animation is running, disposal is left to HideAnimationComplete.
            // Otherwise the views are torn down at once, with no animation and no Hidden event.
            if (_isHiding)
            {
                return;
            }
            RealDispose();
        }

        public void Show(float delay = 0f)
        {
            WindowManager.Instance.Show(this, delay);
        }

        /// <summary>
        /// Cancel, Continue and Ok each give one button; OkCancel and YesNo each give two; None and
        /// any other value give an empty array.
        /// </summary>
        private IView[] CreateResponseButtons(DialogResponse responseStyle)
        {
            switch (responseStyle)
            {
                case DialogResponse.Cancel:
                    return new IView[] {CreateCancelResponseButton(Pivot.TopCenter)};
                case DialogResponse.Continue:
                    return new IView[] {CreateContinueResponseButton()};
                case DialogResponse.Ok:
                    return new IView[] {CreateOkResponseButton(Pivot.TopCenter)};
                case DialogResponse.OkCancel:
                    return CreateOkCancelResponseButtons();
                case DialogResponse.YesNo:
                    return CreateAffirmativeNegativeResponseButtons();
                default:
                    // A SpriteView array can be returned as IView[] through array covariance.
                    return new SpriteView[0];
            }
        }

        private IView CreateCancelResponseButton(Pivot pivot)
        {
            var title = Localization.Get("CommonTranslations.Cancel");
            // The cancel button is centred horizontally, 116 scaled units above the bottom edge,
            // and its pivot comes from the caller.
            TextView cancelResponseButton = TextView.Create("CancelButton", title, ButtonStyles.Default, null,
                (float)(ScaledWidth)72f, this, new ViewPoint(Size.Width / 2f, Size.Height - (float)(ScaledHeight)116f), null,
                3f + TextView.DepthOffset(0.1f), null, null, null, null, null, TextView.Convert(pivot), null, null, 16f,
                null, null, (float)(ScaledWidth)4.32f, null, null, null, null, null, null, false);
            
            ViewTween.OnTap(cancelResponseButton, OnCancelTapped);

            return cancelResponseButton;
        }

        private IView CreateCloseResponseButton(DialogResponse responseStyle)
        {
            // A BlankView is returned for None, so the close button field always holds a view that
            // can be disposed.
            if (responseStyle == DialogResponse.None)
            {
                return new BlankView();
            }
            // Sits near the top-right corner with a negative Y that puts it partly above the top
            // edge. It reads _panel.Material, so the panel must already exist when this runs.
            SpriteView closeResponseButton = SpriteView.Create(_panel.Material, (ViewSize)new ScaledSize(68f, 68f),
                RenderLayer.Overlay, "CloseButton",
                new ViewPoint(Size.Width - (float)(ScaledWidth)46f, -(float)(ScaledHeight)26f),
                (ViewPoint)new ScaledPoint(0f, 60f), null, false, 3f, this, 1f, Pivot.TopLeft, 1f);

            ViewTween.OnTap(closeResponseButton, OnCloseTapped);

            return closeResponseButton;
        }

        private IView CreateContinueResponseButton()
        {
            var title = Localization.Get("CommonTranslations.Continue");
            TextView continueResponseButton = TextView.Create("ContinueButton", title, ButtonStyles.Default, null,
                (float)(ScaledWidth)72f, this, new ViewPoint(Size.Width / 2f, Size.Height - (float)(ScaledHeight)116f), null,
                3f + TextView.DepthOffset(0.1f), null, null, null, null, null, LabelAnchor.BottomCenter, null, null, 16f,
                null, null, (float)(ScaledWidth)4.32f, null, null, null, null, null, null, false);

            ViewTween.OnTap(continueResponseButton, OnContinueTapped);

            return continueResponseButton;
        }

        /// <summary>
        /// Any icon value other than Information or Question falls back to the Warning texture.
        /// </summary>
        private SpriteView CreateIcon(Material material, DialogIcon iconType)
        {
            SpriteFrame texture;
            switch (iconType)
            {
                case DialogIcon.Information:
                    texture = DialogIconTextures.Information;
                    break;

                case DialogIcon.Question:
                    texture = DialogIconTextures.Question;
                    break;

                default:
                    texture = DialogIconTextures.Warning;
                    break;
            }
            // The icon is centred horizontally at a negative Y, 50 scaled units above the top
            // edge, and drawn at depth 5, above the panel at depth 2.
            SpriteView icon = SpriteView.Create(material, texture, RenderLayer.Overlay, "Icon",
                new ViewPoint(Size.Width / 2f, -(float)(ScaledHeight)50f), null, 5f, this, 1f, Pivot.TopCenter, 1f);
            return icon;
        }

        private IView CreateOkResponseButton(Pivot pivot)
        {
            var title = Localization.Get("CommonTranslations.Ok");
            // The OK button sits 134 scaled units above the bottom edge, higher than the 116 used
            // by the Cancel and Continue buttons.
            TextView okResponseButton = TextView.Create("OkButton", title, ButtonStyles.Default, null,
                (float)(ScaledWidth)72f, this, new ViewPoint(Size.Width / 2f, Size.Height - (float)(ScaledHeight)134f), null,
                3f + TextView.DepthOffset(0.1f), null, null, null, null, null, TextView.Convert(pivot), null, null, 16f,
                null, null, (float)(ScaledWidth)4.32f, null, null, null, null, null, null, false);
            ViewTween.OnTap(okResponseButton, OnOkTapped);
            
            return okResponseButton;
        }

        /// <summary>
        /// Both buttons use a TopLeft pivot, so their X values set their left edges.
        /// </summary>
        private IView[] CreateOkCancelResponseButtons()
        {
            var okButton = CreateOkResponseButton(Pivot.TopLeft);
            var cancelButton = CreateCancelResponseButton(Pivot.TopLeft);
            ScaledWidth buttonInterval = 30f;

            // The row width is cancel + 30 + ok + 10, and the offset centres that row. At a scale
            // of 1 with a window 600 wide and buttons 150 wide, the row is 340 wide, the offset is
            // 130, cancel sits at 130 and ok at 310.
            var buttonsWidth = cancelButton.Size.Width + (float)buttonInterval + okButton.Size.Width + (float)(ScaledWidth)10f;
            var offset = (Size.Width - buttonsWidth) / 2f;
            ((View)cancelButton).X = offset;
            ((View)okButton).X = offset + cancelButton.Size.Width + (float)buttonInterval;

            // Cancel is listed first and sits on the left.
            return new IView[] {cancelButton, okButton};
        }

        private Panel CreatePanel(int width, int height)
        {
            return Panel.Create((ViewPoint)new ScaledPoint(0f, 0f), width, height, this, "Panel", 2f);
        }

        private TextView CreateTitleLabel(string title)
        {
            // Runs of two spaces are collapsed, then every space is doubled, so "Game Over"
            // becomes "Game  Over". The label shrinks to fit a width 80 scaled units narrower than
            // the window.
            title = title.Replace("  ", " ").Replace(" ", "  ");
            return TextView.Create("TitleLabel", title, null, Assets.Fonts.Title, (float)(ScaledWidth)40f, this,
                new ViewPoint(Size.Width / 2f, (float)(ScaledHeight)115f), null, 4f + TextView.DepthOffset(0.1f), null, null,
                null, Size.Width - (float)(ScaledWidth)80f, null, LabelAnchor.Center, LabelAlignment.Center,
                LabelOverflow.Shrink, null, null, null, (float)(ScaledWidth)5f, null, null, null, null, null, null, false);
        }

        private IView[] CreateAffirmativeNegativeResponseButtons()
        {
            // Both buttons start at Y equal to the panel height minus 45 scaled units, with a
            // maximum width of 230 that shrinks to fit; Yes is anchored left and No is anchored
            // right.
            var positiveButton = TextView.Create("YesButton", Localization.Get("CommonTranslations.Yes"),
                ButtonStyles.Default, null, (float)(ScaledWidth)72f, this,
                new ViewPoint(0f, _panel.Size.Height - (float)(ScaledHeight)45f), null, 3f + TextView.DepthOffset(0.1f),
                null, null, null, (float)(ScaledWidth)230f, null, LabelAnchor.Left, LabelAlignment.Left,
                LabelOverflow.Shrink, 16f, null, null, (float)(ScaledWidth)4.32f, null, null, null, null, null, null, false);
            var negativeButton = TextView.Create("NoButton", Localization.Get("CommonTranslations.No"),
                ButtonStyles.Default, null, (float)(ScaledWidth)72f, this,
                new ViewPoint(0f, _panel.Size.Height - (float)(ScaledHeight)45f), null, 3f + TextView.DepthOffset(0.1f),
                null, null, null, (float)(ScaledWidth)230f, null, LabelAnchor.Right, LabelAlignment.Right,
                LabelOverflow.Shrink, 16f, null, null, (float)(ScaledWidth)4.32f, null, null, null, null, null, null, false);

            // 两个按钮之间的间隔
            ScaledWidth buttonInterval = 40f;

            // At a scale of 1, with a window 600 wide and buttons 150 wide, the row is 350 wide
            // and the offset is 125. No then sits at (600 - 40) / 2 = 280, and Yes at 125 + 150 +
            // 40 = 315.
            var buttonsWidth = negativeButton.Size.Width + (float)buttonInterval + positiveButton.Size.Width + (float)(ScaledWidth)10f;
            var offset = (Size.Width - buttonsWidth) / 2f;
            negativeButton.X = (Size.Width - (float)buttonInterval) / 2f;
            positiveButton.X = offset + negativeButton.Size.Width + (float)buttonInterval;

            // Tapping Yes raises YesPressed and tapping No raises NoPressed; the factories decide
            // what those events do.
            ViewTween.OnTap(positiveButton, OnYesTapped);
            ViewTween.OnTap(negativeButton, OnNoTapped);

            // No is listed first.
            return new TextView[] {negativeButton, positiveButton};
        }

        private void RealDispose()
        {
            // Setting the state to Hidden here makes a later Hide call start no animation.
            State = WindowState.Hidden;
            // The back handler is detached here with Remove, while Hide detaches it with
            // Unregister.
            _backHandler.Remove(OnBackPressed);

            // The response buttons are disposed first, then each child view, and the base view
            // last.
            EnumerableExtensions.ForEach(_buttons, button => DisposeUtility.SafeDispose(button));

            DisposeUtility.SafeDispose(_content);
            DisposeUtility.SafeDispose(_icon);
            DisposeUtility.SafeDispose(_panel);
            DisposeUtility.SafeDispose(_closeButton);
            DisposeUtility.SafeDispose(_titleLabel);
            base.Dispose();
        }

        #region internal methods
        private void OnBackPressed()
        {
            // Input is locked before ClosePressed runs, so nothing else can be tapped while the
            // close handlers start hiding the window.
            InputLock.Instance.Lock();
            ClosePressed();
        }

        /// <summary>
        /// Releases the lock taken by Hide, then disposes the views. Hidden fires last, so its
        /// subscribers see a window that has already been torn down.
        /// </summary>
        private void HideAnimationComplete()
        {
            InputLock.Instance.Unlock();
            RealDispose();
            Hidden();
        }

        private void ShowDelayElapsed()
        {
            // Set when the window was aborted during its delay; in that case nothing slides in and
            // no sound plays.
            if (_showAborted)
            {
                return;
            }

            State = WindowState.Showing;
            // The slide-in lasts 0.4 s, and ShowAnimationComplete runs when it ends.
            ViewTween.SlideIn(this, null, iTween.EaseType.linear, null, null, 0.4f, null, ScreenScale.Height(90f), null,
                iTween.LoopType.none, ShowAnimationComplete, null);
            AudioManager.Instance.OpenSound().Play(0f);
        }

        /// <summary>
        /// The back key becomes active only once the window is fully Shown. The unlock here
        /// balances the lock taken at the start of IWindow.Show.
        /// </summary>
        private void ShowAnimationComplete()
        {
            State = WindowState.Shown;
            _backHandler.Register(OnBackPressed);
            InputLock.Instance.Unlock();
        }

        /// <summary>
        /// Every event starts with an empty delegate, so these handlers can raise their events even
        /// when nothing has subscribed.
        /// </summary>
        private void OnCancelTapped()
        {
            CancelPressed();
        }

        /// <summary>
        /// The back key also reaches ClosePressed, through OnBackPressed.
        /// </summary>
        private void OnCloseTapped()
        {
            ClosePressed();
        }

        private void OnContinueTapped()
        {
            ContinuePressed();
        }

        private void OnOkTapped()
        {
            OkPressed();
        }

        private void OnYesTapped()
        {
            YesPressed();
        }

        private void OnNoTapped()
        {
            NoPressed();
        }
        #endregion //internal methods


    }
}
