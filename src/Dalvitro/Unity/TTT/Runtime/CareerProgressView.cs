/*
 * Shows the end-of-match career progress screen: a title, a speech bubble, a dark stats panel with
 * a progress bar, and a continue button. It also forwards stat, rank and trophy changes to the
 * shared career model. Build creates the elements, and AnimateIn then slides them in. After a
 * one-second delay it shows any trophies won, and only when that finishes does it start the
 * panel's row-by-row reveal and re-enable input. The nested BlackPanel runs its reveal as
 * coroutines that check a disposed flag after every wait, so tearing the screen down mid-animation
 * stops them.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CareerProgressView : ViewBase<CareerProgressController>, ICareerProgressCommands, ICareerProgressView, IBackHandler, IShowable, IDisposable
    {
        private readonly ViewFactory viewFactory;
        private readonly LocalizedStrings strings;
        private readonly ICareerProgressModel model;
        private BlackPanel blackPanel;
        private ContinueButton continueButton;
        private FadeScreen.Handle fade;
        private UIRoot root;
        private LoadedMaterial atlasMaterial;
        private IUIElement wiffWaffBubble;
        private IUIElement title;
        private TrophiesWonView trophiesWon;
        private LoadedMaterial wiffWaffMaterial;

        /// <summary>
        /// Registers itself as the controller's view and makes the back action run the same Close
        /// used by the continue button.
        /// </summary>
        public CareerProgressView(ICareerProgressModel model, CareerProgressController controller, ViewFactory viewFactory, LocalizedStrings strings) :
            base(controller)
        {
            this.model = model;
            this.viewFactory = viewFactory;
            this.strings = strings;
            controller.View = this;
            SetBackAction(new Action(Close));
        }

        /// <summary>
        /// The click sound plays before the caller's action. The button's vertical position depends
        /// on device size, 76 or 132 scaled height units.
        /// </summary>
        private static ContinueButton CreateContinueButton(IUIElement parent, Action onClick)
        {
            Action onComplete = () =>
            {
                Sounds.Instance.Click().Play(0f);
                onClick();
            };
            float? y = (float)(ScaledHeight)(float)DeviceSize.Pick<int>(76, 132);
            IUIElement go = parent;

            return ContinueButton.Create(onComplete, y, (float)(ScaledSize)320f, go, 0f);
        }

        /// <summary>
        /// Reads the trophies and rank from the model at the moment of the call.
        /// </summary>
        public CareerSnapshot GetSnapshot()
        {
            return new CareerSnapshot()
            {
                Trophies = model.TrophiesWon,
                Rank = model.GetRank()
            };
        }

        /// <summary>
        /// The command methods from here on pass straight to the model and do not refresh the
        /// on-screen elements.
        /// </summary>
        public void SetStat(int index, int value)
        {
            model.SetStat(index, value);
        }

        public void AddStat(int index, int value)
        {
            model.AddStat(index, value);
        }

        public void SetTarget(int index, int value)
        {
            model.SetTarget(index, value);
        }

        public void SetLevel(int index, int value)
        {
            model.SetLevel(index, value);
        }

        public void SetRank(int rank)
        {
            model.SetRank(rank);
        }

        public void AwardTrophy(int index, int value)
        {
            model.AwardTrophy(index, value);
        }

        public void ResetProgress()
        {
            model.ResetProgress();
        }

        /// <summary>
        /// Relies on the fields created in Build. Input stays disabled through the slide-ins and
        /// the trophy view, and is re-enabled only in the final callback. The overlay pushed here
        /// is popped again in Close.
        /// </summary>
        protected override void AnimateIn(Action onComplete)
        {
            DisableInput();
            Popups.CloseAll();
            OverlayStack.Push();

            if (model.ShouldFadeIn)
            {
                // Fading is optional, so fade can stay unassigned when the model asks for no fade.
                fade = FadeScreen.FadeIn(0f, 0.4f, 0.6f, null, 0f, null, null);
            }

            Sounds.Instance.PanelIn().Play(0f);
            blackPanel.SlideIn();
            Tweens.MoveFrom(title, null, global::iTween.EaseType.easeOutQuad, true, null, null, 0.5f, null, (float)(ScaledHeight)104f, null, null, global::iTween.LoopType.none, null, null);
            // The bubble starts a quarter second after the title and slides in from 40 scaled
            // width units.
            Tweens.MoveFrom(wiffWaffBubble, 0.25f, global::iTween.EaseType.easeOutQuad, true, null, null, 0.5f, (float)(ScaledWidth)40f, null, null, null, global::iTween.LoopType.none, null, null);
            continueButton.Appear(0.35f, 0.4f, true, null);

            // When no trophies were won, ShowTrophies calls this callback at once, so the rows
            // start one second after the screen appears.
            Delay.Seconds(1f).Then(() => ShowTrophies(() =>
            {
                Coroutines.Start(blackPanel.AnimateRows());
                EnableInput();
                onComplete();
            }));
        }

        protected override void DisposeContent()
        {
            Disposables.Dispose(atlasMaterial);
            Disposables.Dispose(wiffWaffMaterial);
            Disposables.Dispose(title);
            Disposables.Dispose(blackPanel);
            Disposables.Dispose(continueButton);
            Disposables.Dispose(fade);
            Disposables.Dispose(root);
        }

        /// <summary>
        /// The atlas material must load before BlackPanel, which draws the medal from it. The
        /// character material is loaded from a path the model supplies.
        /// </summary>
        protected override void Build()
        {
            root = new UIRoot("CareerProgressView", null, new CenterPoint(0f, 0f), null, null, 0f);
            atlasMaterial = new MaterialRequest(GameAssets.Bundles.Interface, GameAssets.Paths.Ui.SharedAtlas, null).Load();
            wiffWaffMaterial = new MaterialRequest(GameAssets.Bundles.Characters, model.WiffWaffMaterialPath(), null).Load();
            title = CreateTitle(root);
            blackPanel = new BlackPanel(root, atlasMaterial, model, strings);
            wiffWaffBubble = CreateWiffWaffBubble(root, wiffWaffMaterial.Material, model.WiffWaffMessage);
            continueButton = CreateContinueButton(root, new Action(Close));
            // Shifts the title up by 120 scaled height units and pushes the bubble back one depth
            // layer.
            title.OffsetY = -(float)(ScaledHeight)120f;
            wiffWaffBubble.Z = (float)-UIDepth.Layer;
        }

        private IUIElement CreateTitle(IUIElement parent)
        {
            return UIText.Create("Title", strings.CareerProgressTitle.Text, TextPresets.CareerTitle, null, (float)(ScaledWidth)128f, parent, new ScaledPoint(475f, 104f), null, 1f + UIText.ZOffset(0.1f), null, null, null, (float)(ScaledWidth)900f, null, TextLook.Headline, TextAlign.Center, TextVerticalAlign.Middle, 13f, null, null, (float)(ScaledWidth)5.28f, null, null, null, null, null, null, false);
        }

        private IUIElement CreateWiffWaffBubble(IUIElement parent, Material material, string message)
        {
            UIPanel bubble = UIPanel.CreateSpeechBubble(new ScaledPoint(40f, 404f), 16, 6, parent, "WiffWaffSays", 2f);

            UIImage.Create(material, TextureSource.From(material.mainTexture), null, "WiffWaff", new ScaledPoint(35f, -5f), null, null, false, 14f, bubble, 1f, ImageFit.None, 1f);
            UIText.Create("Title", strings.WiffWaffTitle.Text, null, GameAssets.Fonts.Heading, (float)(ScaledWidth)35f, bubble, new ScaledPoint(186f, 23f), null, 2f + UIText.ZOffset(0.1f), null, Color.white, null, (float)(ScaledWidth)360f, null, TextLook.Label, TextAlign.Left, TextVerticalAlign.Middle, null, null, null, (float)(ScaledWidth)3.8f, null, null, null, null, null, null, false);
            UIText.Create("Blurb", message, null, GameAssets.Fonts.Body, (float)(ScaledWidth)24f, bubble, new ScaledPoint(185f, 118f), null, 2f + UIText.ZOffset(0.1f), null, Color.white, null, (float)(ScaledWidth)360f, null, TextLook.Body, TextAlign.Left, TextVerticalAlign.Top, null, null, null, null, null, null, 0.85f, null, null, null, false);

            return bubble;
        }

        /// <summary>
        /// The trophy view receives onComplete and is responsible for calling it. Only the empty
        /// case completes here.
        /// </summary>
        private void ShowTrophies(Action onComplete)
        {
            if (model.TrophiesWon.Length == 0)
            {
                onComplete();
                return;
            }

            trophiesWon = viewFactory.CreateTrophiesWon(model.TrophiesWon, onComplete);
            ((IShowable)trophiesWon).Show(null);
        }

        /// <summary>
        /// Only input and the overlay stack are handled here. Disposing the elements is left to
        /// DisposeContent.
        /// </summary>
        private void Close()
        {
            DisableInput();
            OverlayStack.Pop();
        }

        /// <summary>
        /// Owns the dark stats panel: four label/value rows, an optional medal and a progress bar.
        /// The model's Rows must hold at least four entries, because indexes 0 to 3 are read.
        /// </summary>
        private sealed class BlackPanel : IDisposable
        {
            private readonly IUIElement firstValue;
            private readonly IUIElement medal;
            private readonly UIPanel background;
            private readonly IUIElement secondValue;
            private readonly ProgressBar progressBar;
            private readonly UIText score;
            private readonly IUIElement thirdValue;
            private readonly ICareerProgressModel model;
            private readonly LocalizedStrings strings;
            private bool disposed;
            private bool levelUpShown;
            private UIText levelUpTitle;

            public BlackPanel(IUIElement parent, LoadedMaterial atlasMaterial, ICareerProgressModel model, LocalizedStrings strings)
            {
                this.model = model;
                this.strings = strings;
                ScaledWidth medalOffset;
                UIText firstLabel, secondLabel, thirdLabel, scoreLabel;

                background = UIPanel.CreateBackground(new ScaledPoint(28f, 150f), 25, 9, parent, "BlackPanel", 1f);
                progressBar = CreateProgressBar(background, model.ProgressStart);
                // With a medal, the first value moves 50 scaled width units right to leave room
                // for the medal. The medal sits 13 units past the end of the first label.
                medalOffset = model.HasMedal ? (ScaledWidth)50f : (ScaledWidth)0f;
                firstLabel = CreateLabel(0);
                secondLabel = CreateLabel(1);
                thirdLabel = CreateLabel(2);
                scoreLabel = CreateLabel(3);
                firstValue = CreateValue(0, firstLabel, (float)medalOffset);
                secondValue = CreateValue(1, secondLabel, 0f);
                thirdValue = CreateValue(2, thirdLabel, 0f);
                score = CreateValue(3, scoreLabel, 0f);
                // The no-medal case uses an empty element, so later alpha and fade calls work on
                // medal without a null check.
                medal = model.HasMedal
                    ? CreateMedal(background, atlasMaterial, model.Medal, new UIPoint(firstLabel.X + firstLabel.Bounds.Width + (float)(ScaledWidth)13f, firstLabel.Y + (float)(ScaledWidth)7f))
                    : new UIEmpty();
                // Every value starts fully transparent and becomes visible only through
                // AnimateRows or RollScore.
                Tweens.SetAlpha(medal, 0f, false);
                Tweens.SetAlpha(firstValue, 0f, false);
                Tweens.SetAlpha(secondValue, 0f, false);
                Tweens.SetAlpha(thirdValue, 0f, false);
                Tweens.SetAlpha(score, 0f, false);
                background.Z = (float)-UIDepth.Layer;
            }

            private static IUIElement CreateMedal(IUIElement parent, LoadedMaterial atlasMaterial, TextureSource texture, UIPoint position)
            {
                return UIImage.Create(atlasMaterial.Material, texture, null, "Medal", position, null, 2f, parent, 1f, ImageFit.None, 1f);
            }

            private static ProgressBar CreateProgressBar(IUIElement parent, float progress)
            {
                ProgressBar bar = ProgressBar.Create(parent);

                bar.Dimensions = new Vector3((float)(ScaledWidth)820f, (float)(ScaledHeight)210f, 2f);
                bar.Progress = progress;

                return bar;
            }

            private UIText CreateLabel(int index)
            {
                string text = model.Rows[index].Label;
                // Rows are 50 units apart from a top of 41, so index 3 lands at 191 scaled height
                // units.
                ScaledHeight y = (ScaledHeight)(float)(41 + index * 50);

                return UIText.Create("Labels", text, null, GameAssets.Fonts.Heading, (float)(ScaledWidth)34f, background, new UIPoint((float)(ScaledWidth)50f, (float)y), null, 2f + UIText.ZOffset(0.1f), null, Color.white, null, null, null, TextLook.Label, TextAlign.Left, TextVerticalAlign.Top, null, null, null, (float)(ScaledWidth)3.4f, null, null, null, null, null, null, false);
            }

            private UIText CreateValue(int index, UIText label, float offset = 0f)
            {
                string text = model.Rows[index].Value;
                // A value starts 20 units past its label's right edge, plus any medal offset. Its
                // vertical position comes from the model row rather than from the label.
                float x = label.X + label.Bounds.Width + (float)(ScaledWidth)20f + offset;
                float y = model.Rows[index].ValueY;
                UIPoint position = new UIPoint(x, y);
                UIText value = UIText.Create("Value", text, null, GameAssets.Fonts.Body, (float)(ScaledWidth)28f, background, position, null, 2f + UIText.ZOffset(0.1f), null, Color.white, null, null, null, TextLook.Body, TextAlign.Left, null, null, null, null, null, null, null, null, null, null, null, false);

                return value;
            }

            public void SlideIn()
            {
                UIMotion.SlideIn(background, null, global::iTween.EaseType.easeOutQuad, true, null, 0.5f, (float)(ScaledWidth)28f, null, null, global::iTween.LoopType.none, null, null);
            }

            /// <summary>
            /// Safe to call more than once. Setting disposed makes the running coroutines stop at
            /// their next check, and clearing levelUpTitle ends the Breathe loop.
            /// </summary>
            public void Dispose()
            {
                if (disposed)
                {
                    return;
                }

                disposed = true;
                Disposables.Dispose(levelUpTitle);
                levelUpTitle = null;
                Disposables.Dispose(background);
                Disposables.Dispose(medal);
                Disposables.Dispose(firstValue);
                Disposables.Dispose(secondValue);
                Disposables.Dispose(thirdValue);
                Disposables.Dispose(score);
                Disposables.Dispose(progressBar);
            }

            /// <summary>
            /// Reveals the rows after 0.4 seconds: the medal and first value together, then the
            /// second and third values half a second apart, each with a stamp sound, and finally
            /// the score roll. The panel can be disposed during any wait, so disposed is checked
            /// after each one.
            /// </summary>
            public IEnumerator AnimateRows()
            {
                if (disposed)
                {
                    yield break;
                }

                yield return new WaitForSeconds(0.4f);

                if (disposed)
                {
                    yield break;
                }

                float fadeTime = 0.2f;
                float rowDelay = 0.5f;

                Tweens.FadeTo(medal, 1f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, fadeTime, null, null);
                Tweens.FadeTo(firstValue, 1f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, fadeTime, null, null);
                Sounds.Instance.Stamp().Play(0f);

                yield return new WaitForSeconds(rowDelay);

                if (disposed)
                {
                    yield break;
                }

                Tweens.FadeTo(secondValue, 1f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, fadeTime, null, null);
                Sounds.Instance.Stamp().Play(0f);

                yield return new WaitForSeconds(rowDelay);

                if (disposed)
                {
                    yield break;
                }

                Tweens.FadeTo(thirdValue, 1f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, fadeTime, null, null);
                Sounds.Instance.Stamp().Play(0f);

                yield return new WaitForSeconds(rowDelay);

                if (disposed)
                {
                    yield break;
                }

                yield return Coroutines.Start(RollScore());

                if (disposed)
                {
                    yield break;
                }

                // Shows the level-up banner if the roll did not already show it, for example when
                // rounding never hit exactly 1 during the roll.
                if (model.IsLevelUp && !levelUpShown)
                {
                    ShowLevelUp();
                }

                yield return new WaitForSeconds(0.1f);
            }

            /// <summary>
            /// Builds the score right to left, with shown as the settled suffix that starts as the
            /// trailing "R". Each non-separator character spins through 11 frames, 0.02 seconds
            /// each, and every frame advances the progress bar by one step. Example: start 0.2, end
            /// 0.75 and five digits give step 0.55 / 55 = 0.01, so the fifth digit's last frame
            /// reaches 0.75. This works only if ScoreDigitCount matches the number of rolled
            /// characters.
            /// </summary>
            private IEnumerator RollScore()
            {
                if (disposed)
                {
                    yield break;
                }

                string target = model.ScoreText;
                string shown = "R";

                score.Text = "R";
                Tweens.SetAlpha(score, 1f, false);

                float step = (model.ProgressEnd - model.ProgressStart) / (model.ScoreDigitCount * 11f);
                int ticks = 0;
                LoopingSound tick = Sounds.Instance.Counter(true);

                tick.Play(0f);

                for (int index = target.Length - 1; index >= 0; index--)
                {
                    char character = target[index];
                    int code = character;

                    // These four character codes are treated as separators: they are prepended
                    // without rolling and use no progress ticks.
                    if (code == 160 || code == 32 || code == 46 || code == 44)
                    {
                        score.Text = character + shown;
                        shown = character + shown;
                        continue;
                    }

                    for (int roll = 0; roll <= 10; roll++)
                    {
                        // The tick count is pre-incremented, so the first frame already shows one
                        // step of progress above ProgressStart.
                        float progress = model.ProgressStart + step * ++ticks;

                        // The level-up check compares the progress to 1 after rounding to 5
                        // places, so floating-point drift from the repeated step sums still
                        // triggers it.
                        if (model.IsLevelUp && Rounding.AreEqual(progress, 1f, 5) && !levelUpShown)
                        {
                            ShowLevelUp();
                        }

                        progressBar.Progress = progress;

                        int digit = character + roll;

                        // Codes above 57 wrap back to 48 and upward. Example: 52 + 7 = 59 becomes
                        // 47 + 2 = 49. On roll 10 the value always wraps back to the original
                        // character, since 52 + 10 = 62 becomes 47 + 5 = 52, so the last frame
                        // shows the true digit.
                        if (digit > 57)
                        {
                            digit = 47 + (digit - 57);
                        }

                        char rolled = (char)digit;

                        score.Text = rolled + shown;

                        yield return new WaitForSeconds(0.02f);

                        // When disposed mid-roll, the looping counter sound is stopped so it does
                        // not keep playing.
                        if (disposed)
                        {
                            tick.Stop();
                            yield break;
                        }
                    }

                    shown = character + shown;
                }

                // Sets the exact end values, so any accumulated step error does not leave the bar
                // or text slightly off.
                progressBar.Progress = model.ProgressEnd;
                score.Text = target + "R";
                tick.Stop();
                Disposables.Dispose(tick);
            }

            private void ShowLevelUpTitle()
            {
                levelUpTitle = UIText.Create("Title", strings.LevelUpTitle.Text.ToUpper(), TextPresets.LevelUp, null, (float)(ScaledWidth)40f, background, new ScaledPoint(715f, 146f), null, 4f, null, null, null, (float)(ScaledWidth)210f, null, TextLook.Banner, TextAlign.Center, TextVerticalAlign.Top, null, null, null, null, null, null, 0.85f, null, null, null, false);
                Coroutines.Start(PulseLevelUpTitle());
            }

            /// <summary>
            /// Sets a base scale of 1 by 1.2, grows it by 10% over 0.2 seconds, and shrinks it back
            /// over 0.5 seconds. The 0.7-second wait lets the shrink finish before Breathe takes
            /// over.
            /// </summary>
            private IEnumerator PulseLevelUpTitle()
            {
                levelUpTitle.Scale = new Vector3(1f, 1.2f, 1f);
                Tweens.ScaleTo(levelUpTitle, null, new Vector3(1.1f, 1.32f, 1f), 0.2f, global::iTween.EaseType.linear, global::iTween.LoopType.none, null);

                yield return new WaitForSeconds(0.2f);

                Tweens.ScaleTo(levelUpTitle, null, new Vector3(1f, 1.2f, 1f), 0.5f, global::iTween.EaseType.linear, global::iTween.LoopType.none, null);

                yield return new WaitForSeconds(0.7f);

                Coroutines.Start(Breathe());
            }

            /// <summary>
            /// This loops by starting itself again. It stops only when levelUpTitle is
            /// null, which Dispose sets.
            /// </summary>
            private IEnumerator Breathe()
            {
                if (levelUpTitle == null)
                {
                    yield break;
                }

                // Breathes 2% above and below the base scale: 1.02 × 1.2 = 1.224 and 0.98 × 1.2 =
                // 1.176.
                Tweens.ScaleTo(levelUpTitle, null, new Vector3(1.02f, 1.224f, 1f), 0.6f, global::iTween.EaseType.linear, global::iTween.LoopType.none, null);

                yield return new WaitForSeconds(0.6f);

                if (levelUpTitle == null)
                {
                    yield break;
                }

                Tweens.ScaleTo(levelUpTitle, null, new Vector3(0.98f, 1.176f, 1f), 0.6f, global::iTween.EaseType.linear, global::iTween.LoopType.none, null);

                yield return new WaitForSeconds(0.6f);

                if (levelUpTitle == null)
                {
                    yield break;
                }

                yield return Coroutines.Start(Breathe());
            }

            /// <summary>
            /// The flag is set before anything else, so the two callers, RollScore and AnimateRows,
            /// show the banner and play the sound only once.
            /// </summary>
            public void ShowLevelUp()
            {
                levelUpShown = true;
                Sounds.Instance.LevelUp().Play(0f);
                ShowLevelUpTitle();
            }
        }
    }
}
