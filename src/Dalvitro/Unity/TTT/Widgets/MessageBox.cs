/*
 * Builds and runs a modal dialog: a black panel with a title, an icon, an optional close button, a
 * row of buttons chosen from MessageBoxButtons, and caller-supplied content built into a group
 * below the title. The static Create factories construct the box, optionally open it, and wire its
 * button events to closing the box and running the caller's actions. Opening and closing are
 * handed to ScreenManager, while the explicit IManagedScreen members move the box through
 * DelayedOpening, Opening, Open, Closing and Closed. Those members slide the box in from the top
 * and out at the bottom, and keep global input disabled during each transition. The native back
 * handler is pushed once the box is fully open and is removed on close or disposal.
 */
using System;

using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Atlases;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

using UnityEngine;

using EaseType = iTween.EaseType;
using Plane = UnityEngine.Plane;
using Resolution = Dalvitro.Unity.Widgets.Resolution;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;
using TextAlignment = UnityEngine.TextAlignment;
using TextAnchor = UnityEngine.TextAnchor;

#pragma warning disable 649
#pragma warning disable 169

namespace Dalvitro.Unity.TTT.Widgets
{
    public partial class MessageBox : OverlayGroup, IManagedScreen
    {
        /// <summary>
        /// Shared by every box; the constructor passes it to CreateIcon, while the close button
        /// reuses the panel's own material.
        /// </summary>
        public static readonly Material DialogAtlasMaterial = Graphic.StandardMaterial(Assets.Textures.Atlases.DialogAtlas, Assets.Shaders.AlphaSelfIllumAlphaCombine);

        /// <summary>
        /// The row of action buttons, empty for MessageBoxButtons.None; DisableInput and OnDispose
        /// walk it.
        /// </summary>
        private readonly IOverlay[] buttons;
        /// <summary>
        /// A NullGraphic when the box has no buttons, so DisableInput and OnDispose can still call
        /// it like any other overlay.
        /// </summary>
        private readonly IOverlay closeButton;
        private readonly Graphic icon;
        private readonly INativeBackListener nativeBackListener;
        private readonly Panel panel;
        private readonly IOverlay content;
        private readonly Label title;
        /// <summary>
        /// Set when the slide-out starts; Dispose returns early while it is set, leaving teardown
        /// to the slide-out completion.
        /// </summary>
        private bool disposePending;
        /// <summary>
        /// Backing delegates for the events below; button clicks and the native back press invoke
        /// these fields directly.
        /// </summary>
        private Action cancelRequested;
        private Action closed;
        private Action closeRequested;
        private Action continueRequested;
        private Action noRequested;
        private Action okRequested;
        private Action yesRequested;
        /// <summary>
        /// Set by CancelDelayedOpening and checked when the Open wait elapses, so a cancelled open
        /// never starts the slide-in; Open resets it.
        /// </summary>
        private bool delayedOpeningCancelled;

        /// <summary>
        /// The panel sets the dialog's size, so everything placed from Size is made after it. The
        /// content is built into its own group below the title.
        /// </summary>
        private MessageBox(string name, string title, Action<IOverlay> content, int width, int height, MessageBoxIcons icon, MessageBoxButtons button, IInstance parent, float zOrder)
            : base(name, parent: parent, zOrder: zOrder)
        {
            // Fetched once and used to push, pop and remove OnNativeBackPressed over the box's
            // life.
            this.nativeBackListener = SL.Get<INativeBackListener>();
            this.panel = this.CreatePanel(width, height);
            this.Size = this.panel.Size;
            this.title = this.CreateTitle(title);
            this.icon = this.CreateIcon(DialogAtlasMaterial, icon);
            this.closeButton = this.CreateCloseButton(button);
            this.buttons = this.CreateButtons(button);
            // The group spans the full width and the height left below its (SY)150 offset; the
            // content callback builds into it only after every other part exists.
            this.content = new OverlayGroup("Content", new Size(this.Size.Width, this.Size.Height - (SY)150), new Point(0, (SY)150), this, zOrder: 4.0f);
            content(this.content);
        }

        /// <summary>
        /// Each event stores its handlers in the matching private delegate field, which the button
        /// clicks and the back press invoke.
        /// </summary>
        public event Action CancelRequested
        {
            add
            {
                this.cancelRequested += value;
            }

            remove
            {
                this.cancelRequested -= value;
            }
        }

        public event Action Closed
        {
            add
            {
                this.closed += value;
            }

            remove
            {
                this.closed -= value;
            }
        }

        public event Action CloseRequested
        {
            add
            {
                this.closeRequested += value;
            }

            remove
            {
                this.closeRequested -= value;
            }
        }

        public event Action ContinueRequested
        {
            add
            {
                this.continueRequested += value;
            }

            remove
            {
                this.continueRequested -= value;
            }
        }

        public event Action NoRequested
        {
            add
            {
                this.noRequested += value;
            }

            remove
            {
                this.noRequested -= value;
            }
        }

        public event Action OkRequested
        {
            add
            {
                this.okRequested += value;
            }

            remove
            {
                this.okRequested -= value;
            }
        }

        public event Action YesRequested
        {
            add
            {
                this.yesRequested += value;
            }

            remove
            {
                this.yesRequested -= value;
            }
        }

        /// <summary>
        /// Set to DelayedOpening, Opening and Open by Open, to Closing by Close, and to Closed by
        /// CancelDelayedOpening and OnDispose.
        /// </summary>
        public ManagedScreenStates State { get; private set; }

        /// <summary>
        /// Only the waiting phase is cancelled here: in Opening or Open the state is left alone,
        /// though the flag stays set until the next Open resets it.
        /// </summary>
        void IManagedScreen.CancelDelayedOpening()
        {
            this.delayedOpeningCancelled = true;
            if (this.State == ManagedScreenStates.DelayedOpening)
            {
                this.State = ManagedScreenStates.Closed;
            }
        }

        /// <summary>
        /// Input is disabled and the back handler popped before the state is checked, so even a
        /// close from DelayedOpening or Closing leaves no back handler on the stack. Input is
        /// enabled again in the slide-out completion below, or at once when the open is cancelled.
        /// </summary>
        void IManagedScreen.Close()
        {
            Context.Input.Disable();
            this.nativeBackListener.Pop(this.OnNativeBackPressed);
            if (this.State == ManagedScreenStates.DelayedOpening)
            {
                this.CancelDelayedOpening();
                Context.Input.Enable();
                return;
            }

            if (this.State == ManagedScreenStates.Opening || this.State == ManagedScreenStates.Open)
            {
                // An Open box slides out over 0.3 seconds; one still sliding in has its tweens
                // stopped and a fade started instead, and its slide runs with zero duration.
                var animationDuration = 0.3f;
                if (this.State == ManagedScreenStates.Opening)
                {
                    animationDuration = 0.0f;
                    this.StopAllTweens(true);
                    this.FadeTo(0.0f, null, EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f);
                }

                this.State = ManagedScreenStates.Closing;
                // Marks teardown as owned by the completion below, so a Dispose call during the
                // slide-out does nothing.
                this.disposePending = true;
                this.MoveOffScreenBot(animationDuration, EaseType.linear, 0.4f, onComplete: () =>
                {
                    // Input returns only once the slide-out ends; OnDispose sets the state to
                    // Closed before the Closed handlers run, such as the action CreateOk attaches.
                    Context.Input.Enable();
                    this.OnDispose();
                    this.closed();
                });
            }
        }

        /// <summary>
        /// Covers only the close button and the action buttons; content built by the caller is not
        /// touched.
        /// </summary>
        void IManagedScreen.DisableInput(float? duration)
        {
            this.closeButton.DisableInput(duration);
            foreach (var button in this.buttons)
            {
                button.DisableInput(duration);
            }
        }

        /// <summary>
        /// The box is first parked above the screen and centred, then waits delay seconds before
        /// sliding down to its resting Y position over 0.4 seconds.
        /// </summary>
        void IManagedScreen.Open(float delay)
        {
            Context.Input.Disable();
            this.MoveOffScreenTop();
            this.CentreHorizontallyOnScreen();

            this.delayedOpeningCancelled = false;
            ((IManagedScreen)this).DisableInput(delay + 0.4f);
            this.Enable(0.0f);
            this.State = ManagedScreenStates.DelayedOpening;
            Wait.For(delay).Then(() =>
            {
                // A CancelDelayedOpening or Close during the wait sets this flag, so both the
                // slide and the opening sound are skipped.
                if (this.delayedOpeningCancelled)
                {
                    return;
                }

                this.State = ManagedScreenStates.Opening;
                this.MoveTo(null, EaseType.linear, null, null, 0.4f, null, Resolution.AutoPositionY(90.0f), onComplete: () =>
                {
                    this.State = ManagedScreenStates.Open;
                    // The back handler is pushed only once the box is fully open, which is why
                    // Close pops it before checking the state and OnDispose removes it as well.
                    this.nativeBackListener.Push(this.OnNativeBackPressed);
                    Context.Input.Enable();
                });

                Effects.OptionsOverlayOpen().Play();
            });
        }

        /// <summary>
        /// The public members hand this box to ScreenManager rather than changing its state
        /// directly.
        /// </summary>
        public void CancelDelayedOpening()
        {
            ScreenManager.Instance.CancelDelayedOpening(this);
        }

        public void Close()
        {
            ScreenManager.Instance.Close(this);
            // The close sound plays on every call here, whatever state the box is in.
            Effects.OptionsOverlayClose().Play(0.1f);
        }

        /// <summary>
        /// Ignored while a slide-out is running, because the slide-out completion calls OnDispose
        /// itself.
        /// </summary>
        public override void Dispose()
        {
            if (this.disposePending)
            {
                return;
            }

            this.OnDispose();
        }

        public void Open(float delay = 0.0f)
        {
            ScreenManager.Instance.Open(this, delay);
        }

        /// <summary>
        /// Builds one wrapped label per paragraph and stacks them downward from position, all in
        /// the same font, size and maximum width.
        /// </summary>
        public static void CreateText(string text, IOverlay parent, Point position, string name = "TextLabel", float? maxWidth = null, float paragraphSpacing = 0.0f, Color? colour = null, TextAnchor? anchor = null, TextAlignment? alignment = null, float zOrder = 4.0f)
        {
            // A '|' marks a line break and a '`' marks a paragraph break.
            text = text.Replace("|", "\n");
            text = text.Replace("`", "\n\n");
            // Paragraph breaks become one marker character that the text is split on, e.g. "A|B`C"
            // turns into "A\nB\n\nC" and then into the paragraphs "A\nB" and "C"; any '√' already
            // in the text splits it too.
            var paragraphs = text.Replace("\n\n", "√").Split('√');
            var lastParagraphBottom = position.y;
            foreach (var paragraph in paragraphs)
            {
                var textLabel = Label.Create(name,        //// name
                                             paragraph,   //// text
                                             null,        
                                             Assets.Fonts.BradleyHandBold,        //// font
                                             (SX)28,          //// fontSize
                                             parent,      //// parent
                                             new Point(position.x, lastParagraphBottom),  //// position,
                                             null,
                                             zOrder + Label.AddZIndexDebugValue(), //// zOrder
                                             null,
                                             colour ?? Color.white,   //// colour
                                             null,
                                             (SX)(maxWidth ?? 370.0f),   //// maxWidth
                                             null,
                                             Label.Convert(anchor ?? TextAnchor.UpperCenter),   //// anchor2
                                             Label.Convert(alignment ?? TextAlignment.Center),   //// alignment
                                             TextOverflowX.Wrapped,   //// overflowX
                                             null,
                                             null,
                                             null,
                                             null,
                                             null,
                                             null,
                                             0.9f);
                
                // Each paragraph starts where the previous label ended plus the scaled spacing,
                // e.g. labels 60 and 90 high with a spacing of 10 start at y, y+70 and y+170.
                lastParagraphBottom += textLabel.Size.Height + (float)(SY)paragraphSpacing;
            }
        }

        public static Action<IOverlay> CreateTextContent(string text, string name = "TextLabel", Point? position = null, float? maxWidth = null, float paragraphSpacing = 0.0f, Color? colour = null, TextAnchor? anchor = null, TextAlignment? alignment = null, float zOrder = 4.0f)
        {
            // Defers layout until the parent exists; by default the text is placed at the top of
            // the parent, horizontally centred, with an UpperCenter anchor.
            return parent => CreateText(text, parent, position ?? new Point(parent.Size.Width / 2.0f, (SY)0), name, maxWidth, paragraphSpacing, colour, anchor, alignment, zOrder);
        }

        [PublicAPI]
        public static MessageBox Create(string name, string title, Action<IOverlay> content, int height, MessageBoxIcons icon, MessageBoxButtons button, IInstance parent = null, bool openImmediately = true, int width = 18, /* only for internal panel order adjustments */ float zOrder = 15.0f)
        {
            // The other overloads that take buttons and every CreateCancel, CreateContinue,
            // CreateOk, CreateOkCancel and CreateYesNo helper end up here.
            var instance = new MessageBox(name, title, content, width, height, icon, button, parent, zOrder);
            if (openImmediately)
            {
                instance.Open();
            }

            return instance;
        }

        [PublicAPI]
        public static MessageBox Create(string name, string title, string text, int height, MessageBoxIcons icon, MessageBoxButtons button, IInstance parent = null, bool openImmediately = true, int width = 18)
        {
            return Create(name, title, CreateTextContent(text), height, icon, button, parent, openImmediately, width);
        }

        [PublicAPI]
        public static MessageBox Create(string name, string title, Action<IOverlay> content, int height, IInstance parent = null, bool openImmediately = true, int width = 18)
        {
            // Gives the info icon, no action buttons and no close button, since CreateCloseButton
            // returns a NullGraphic for None; no events are wired here.
            var instance = new MessageBox(name, title, content, width, height, MessageBoxIcons.Info, MessageBoxButtons.None, parent, 15.0f);
            if (openImmediately)
            {
                instance.Open();
            }

            return instance;
        }

        [PublicAPI]
        public static MessageBox Create(string name, string title, string text, int height, IInstance parent = null, bool openImmediately = true, int width = 18)
        {
            return Create(name, title, CreateTextContent(text), height, parent, openImmediately, width);
        }

        [PublicAPI]
        public static MessageBox CreateCancel(string name, string title, Action<IOverlay> content, int height, Action action = null, IInstance parent = null, bool openImmediately = true, int width = 18)
        {
            // The Cancel button and the close button share one handler, so both close the box and
            // then run action.
            var msgBox = Create(name, title, content, height, MessageBoxIcons.Exclamation, MessageBoxButtons.Cancel, parent, openImmediately, width);
            Action close = () =>
            {
                msgBox.Close();
                if (action != null)
                {
                    action();
                }
            };

            msgBox.CancelRequested += close;
            msgBox.CloseRequested += close;
            return msgBox;
        }

        [PublicAPI]
        public static MessageBox CreateCancel(string name, string title, string text, int height, Action action = null, IInstance parent = null, bool openImmediately = true, int width = 18)
        {
            return CreateCancel(name, title, CreateTextContent(text), height, action, parent, openImmediately, width);
        }

        [PublicAPI]
        public static MessageBox CreateContinue(string name, string title, Action<IOverlay> content, int height, Action action = null, IInstance parent = null, bool openImmediately = true, int width = 18)
        {
            // The Continue button and the close button share one handler, so both close the box
            // and then run action.
            var msgBox = Create(name, title, content, height, MessageBoxIcons.Exclamation, MessageBoxButtons.Continue, parent, openImmediately, width);
            Action close = () =>
            {
                msgBox.Close();
                if (action != null)
                {
                    action();
                }
            };

            msgBox.CloseRequested += close;
            msgBox.ContinueRequested += close;
            return msgBox;
        }

        [PublicAPI]
        public static MessageBox CreateContinue(string name, string title, string text, int height, Action action = null, IInstance parent = null, bool openImmediately = true, int width = 18)
        {
            return CreateContinue(name, title, CreateTextContent(text), height, action, parent, openImmediately, width);
        }

        [PublicAPI]
        public static MessageBox CreateOk(string name, string title, Action<IOverlay> content, int height, Action action = null, IInstance parent = null, bool openImmediately = true, int width = 18, MessageBoxIcons icon = MessageBoxIcons.Info, /* only for internal panel order adjustments */ float zOrder = 15.0f)
        {
            // Unlike the other helpers, action runs from Closed, after the slide-out finishes, not
            // at the moment the button is pressed.
            var msgBox = Create(name, title, content, height, icon, MessageBoxButtons.Ok, parent, openImmediately, width, zOrder);
            msgBox.CloseRequested += () => msgBox.Close();
            msgBox.OkRequested += () => msgBox.Close();

            msgBox.Closed += () => action?.Invoke();
            return msgBox;
        }

        [PublicAPI]
        public static MessageBox CreateOk(string name, string title, string text, int height, Action action = null, IInstance parent = null, bool openImmediately = true, int width = 18, /* only for internal panel order adjustments */ float zOrder = 15.0f)
        {
            return CreateOk(name, title, CreateTextContent(text), height, action, parent, openImmediately, width, icon: MessageBoxIcons.Info, zOrder: zOrder);
        }

        [PublicAPI]
        public static MessageBox CreateOkCancel(string name, string title, int height, Action<IOverlay> content, Action okAction, Action cancelAction = null, IInstance parent = null, bool openImmediately = true, int width = 18, MessageBoxIcons icon = MessageBoxIcons.Question)
        {
            // The close button and Cancel both close the box and then run cancelAction; only Ok
            // leads to okAction.
            var msgBox = Create(name, title, content, height, icon, MessageBoxButtons.OkCancel, parent, openImmediately, width);
            Action close = () =>
            {
                msgBox.Close();
                if (cancelAction != null)
                {
                    cancelAction();
                }
            };

            msgBox.CloseRequested += close;
            msgBox.CancelRequested += close;
            msgBox.OkRequested += () =>
            {
                msgBox.Close();
                okAction();
            };

            return msgBox;
        }

        [PublicAPI]
        public static MessageBox CreateOkCancel(string name, string title, int height, string text, Action okAction, Action cancelAction = null, IInstance parent = null, bool openImmediately = true, int width = 18)
        {
            return CreateOkCancel(name, title, height, CreateTextContent(text), okAction, cancelAction, parent, openImmediately, width);
        }

        [PublicAPI]
        public static MessageBox CreateYesNo(string name, string title, Action<IOverlay> content, int height, Action yesAction, Action noAction = null, IInstance parent = null, bool openImmediately = true, bool closeOnYes = true, int width = 18, MessageBoxIcons icon = MessageBoxIcons.Question)
        {
            // No and the close button share one handler that closes the box before noAction; Yes
            // is handled separately so it can leave the box open.
            var msgBox = Create(name, title, content, height, icon, MessageBoxButtons.YesNo, parent, openImmediately, width);
            Action onNoOrClose = () =>
            {
                msgBox.Close();
                noAction?.Invoke();
            };

            msgBox.CloseRequested += onNoOrClose;
            msgBox.NoRequested += onNoOrClose;
            msgBox.YesRequested += () =>
            {
                // With closeOnYes false the box stays open after yesAction runs, leaving the
                // caller to close it.
                if (closeOnYes)
                {
                    msgBox.Close();
                }

                yesAction();
            };

            return msgBox;
        }

        [PublicAPI]
        public static MessageBox CreateYesNo(string name, string title, string text, int height, Action yesAction, Action noAction = null, float? maxWidth = null, IInstance parent = null, bool openImmediately = true, bool closeOnYes = true, int width = 18, MessageBoxIcons icon = MessageBoxIcons.Question)
        {
            // maxWidth is the only text option this overload forwards to CreateTextContent.
            return CreateYesNo(name, title, CreateTextContent(text, maxWidth: maxWidth), height, yesAction, noAction, parent, openImmediately, closeOnYes, width, icon);
        }

        private IOverlay[] CreateButtons(MessageBoxButtons button)
        {
            // Each case returns the buttons that DisableInput and OnDispose will walk; None and
            // any unlisted value give an empty array.
            switch (button)
            {
                case MessageBoxButtons.Cancel:
                    return new[] { this.CreateCancelButton(GuiPivotPoints.MiddleCentre) };
                case MessageBoxButtons.Continue:
                    return new[] { this.CreateContinueButton() };
                case MessageBoxButtons.Ok:
                    return new[] { this.CreateOkButton(GuiPivotPoints.MiddleCentre) };
                case MessageBoxButtons.OkCancel:
                    return this.CreateOkCancelButtons();
                case MessageBoxButtons.YesNo:
                    return this.CreateYesNoButtons();
                default:
                    return new Graphic[0];
            }
        }

        private IOverlay CreateCancelButton(GuiPivotPoints pivotPoints)
        {
            // Placed at the horizontal centre, (SY)116 above the bottom edge;
            // CreateOkCancelButtons creates it with a TopLeft pivot and then sets its X.
            var button = Label.Create("CancelButton", TempTranslationsProvider.Get("CommonTranslations.Cancel"), Styles.TitleBlue, fontSize: (SX)72, parent: this, textAnchor: Label.Convert(pivotPoints), tracking: (SX)4.32f, width: null, position: new Point(this.Size.Width / 2, this.Size.Height - (SY)116), zindex: 3 + Label.AddZIndexDebugValue(), leading: 16);
            button.MakeClickableWithAnimation(() => this.cancelRequested());
            return button;
        }

        private IOverlay CreateCloseButton(MessageBoxButtons messageBoxButtons)
        {
            // Boxes without buttons get a NullGraphic rather than a clickable close control.
            if (messageBoxButtons == MessageBoxButtons.None)
            {
                return new NullGraphic();
            }

            // Sits near the top-right corner, slightly above the panel, and draws a 68 by 68
            // sprite from the panel's material at sprite position (0, 60).
            var button = Graphic.Create(this.panel.Material, new SSize(68, 68), UnityLayers.OrthoGui, name: "CloseButton", position: new Point(this.Size.Width - (SX)46, -(SY)26), spritePosition: new SPoint(0, 60), zOrder: 3, parent: this);
            button.MakeClickableWithAnimation(() => this.closeRequested());
            return button;
        }

        private IOverlay CreateContinueButton()
        {
            var button = Label.Create("ContinueButton", TempTranslationsProvider.Get("CommonTranslations.Continue"), Styles.TitleBlue, fontSize: (SX)72, parent: this, textAnchor: TextAnchor2.RenderedTopCenter, tracking: (SX)4.32f, width: null, position: new Point(this.Size.Width / 2, this.Size.Height - (SY)116), zindex: 3 + Label.AddZIndexDebugValue(), leading: 16);
            button.MakeClickableWithAnimation(() => this.continueRequested());
            return button;
        }

        private Graphic CreateIcon(Material dialogAtlas, MessageBoxIcons icon)
        {
            // Info and Question have their own sprites; Exclamation and any other value fall back
            // to the warning sprite.
            Sprite sprite;
            switch (icon)
            {
                case MessageBoxIcons.Info:
                    sprite = DialogAtlas.Information;
                    break;
                case MessageBoxIcons.Question:
                    sprite = DialogAtlas.Question;
                    break;
                default:
                    sprite = DialogAtlas.Warning;
                    break;
            }

            // Centred horizontally, (SY)50 above the top edge, at zOrder 5 so it draws in front of
            // the content group at 4.
            return Graphic.Create(dialogAtlas, sprite, UnityLayers.OrthoGui, name: "Icon", position: new Point(this.Size.Width / 2, -(SY)50), zOrder: 5, parent: this);
        }

        private IOverlay CreateOkButton(GuiPivotPoints pivotPoints)
        {
            // Sits (SY)134 above the bottom, lower than the Cancel and Continue buttons at
            // (SY)116.
            var button = Label.Create("OkButton", TempTranslationsProvider.Get("CommonTranslations.Ok"), Styles.TitleBlue, fontSize: (SX)72, parent: this, textAnchor: Label.Convert(pivotPoints), tracking: (SX)4.32f, width: null, position: new Point(this.Size.Width / 2, this.Size.Height - (SY)134), zindex: 3 + Label.AddZIndexDebugValue(), leading: 16);
            button.MakeClickableWithAnimation(() => this.okRequested());
            return button;
        }

        private IOverlay[] CreateOkCancelButtons()
        {
            var button1 = this.CreateOkButton(GuiPivotPoints.TopLeft);
            var button2 = this.CreateCancelButton(GuiPivotPoints.TopLeft);
            SX gap = (SX)30;
            // The pair is centred as one block with an extra (SX)10, e.g. width 600 with Cancel
            // 150 and Ok 80 gives a total of 270, a left of 165, Cancel at 165 and Ok at 345.
            var totalWidth = button2.Size.Width + (float)gap + button1.Size.Width + (SX)10;
            var left = (this.Size.Width - totalWidth) / 2;
            ((IInstance)button2).LocalX = left;
            ((IInstance)button1).LocalX = left + button2.Size.Width + (float)gap;

            // Cancel is returned first, matching its place on the left.
            return new[] { button2, button1 };
        }

        private Panel CreatePanel(int width, int height)
        {
            // Drawn behind the other parts at zIndex 2; its size, built from width and height,
            // becomes the box's Size.
            return Panel.CreateBlack(new SPoint(0, 0), width, height, this, name: "Panel", zIndex: 2.0f);
        }

        private Label CreateTitle(string title)
        {
            // Double spaces are first collapsed and then every space is doubled, e.g. "Game  Over
            // now" becomes "Game  Over  now".
            title = title.Replace("  ", " ").Replace(" ", "  ");
            // Long titles are scaled down and then clipped to the box width minus (SX)80.
            return Label.Create(name: "TitleLabel", text: title, font: Assets.Fonts.CooperBlackBt, fontSize: (SX)40, parent: this, position: new Point(this.Size.Width / 2, (SY)115), zindex: 4 + Label.AddZIndexDebugValue(), width: this.Size.Width - (SX)80, textAnchor: TextAnchor2.BaselineCenter, overflowX: TextOverflowX.ScaledThenHidden, tracking: (SX)5, alignment: TextAlignment2.Center);
        }

        private IOverlay[] CreateYesNoButtons()
        {
            // Both buttons start at x 0 on the same baseline, (SY)45 above the panel bottom, each
            // at most (SX)230 wide; their X is set below.
            var yesButton = Label.Create("YesButton", TempTranslationsProvider.Get("CommonTranslations.Yes"), Styles.TitleBlue, fontSize: (SX)72, parent: this, textAnchor: TextAnchor2.BaselineLeft, overflowX: TextOverflowX.ScaledThenHidden, tracking: (SX)4.32f, width: (SX)230f, alignment: TextAlignment2.Left, position: new Point(0, this.panel.Size.Height - (SY)45), zindex: 3 + Label.AddZIndexDebugValue(), leading: 16);
            var noButton = Label.Create("NoButton", TempTranslationsProvider.Get("CommonTranslations.No"), Styles.TitleBlue, fontSize: (SX)72, parent: this, textAnchor: TextAnchor2.BaselineRight, overflowX: TextOverflowX.ScaledThenHidden, tracking: (SX)4.32f, width: (SX)230f, alignment: TextAlignment2.Right, position: new Point(0, this.panel.Size.Height - (SY)45), zindex: 3 + Label.AddZIndexDebugValue(), leading: 16);

            SX gap = (SX)40;
            var totalWidth = noButton.Size.Width + (float)gap + yesButton.Size.Width + (SX)10;
            var left = (this.Size.Width - totalWidth) / 2;
            // No is set half a gap left of the centre line, while Yes is placed from the centred
            // total width, e.g. width 600, No 150, Yes 120 and gap 40 give a total of 320, a left
            // of 140, No at 280 and Yes at 330.
            noButton.LocalX = (this.Size.Width - (float)gap) / 2;
            yesButton.LocalX = left + noButton.Size.Width + (float)gap;

            yesButton.MakeClickableWithAnimation(() => this.yesRequested());
            noButton.MakeClickableWithAnimation(() => this.noRequested());
            return new[] { noButton, yesButton };
        }

        private void OnDispose()
        {
            // Reached from Dispose or from the slide-out completion; removing the back handler
            // here also covers a box disposed without a Close.
            this.State = ManagedScreenStates.Closed;
            this.nativeBackListener.EnsureNot(this.OnNativeBackPressed);
            this.buttons.ForEach(b => b.DisposeIfNotNull());
            this.closeButton.DisposeIfNotNull();
            this.icon.DisposeIfNotNull();
            this.panel.DisposeIfNotNull();
            this.content.DisposeIfNotNull();
            this.title.DisposeIfNotNull();
            base.Dispose();
        }

        private void OnNativeBackPressed()
        {
            // Input is disabled before closeRequested is raised, so further taps are ignored while
            // the close handler runs; the slide-out completion enables it again.
            Context.Input.Disable();
            this.closeRequested();
        }
    }
}
