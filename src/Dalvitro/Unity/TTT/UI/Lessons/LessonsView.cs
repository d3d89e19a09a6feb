/*
 * Builds and animates the lessons overlay. OnPrepare creates the material, the overlay group and a
 * black panel holding the title, picture and close button, plus one sticker per lesson. OnDisplay
 * then slides the panel in and flashes the sticker of the next lesson. Each sticker shows a
 * clickable icon that asks the presenter to start that lesson, and its text is split on '|' into
 * lines. The presenter calls back into AnimateOut and DisplayContinue, and OnDispose releases what
 * OnPrepare created. OnPrepare must run before display or Reset, because the panel and stickers
 * only exist once it has run.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Models = Dalvitro.Unity.TTT.Models;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.UI.Widget;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.Lessons
{
    public class LessonsView : View<LessonsPresenter>, ILessons, ILessonsPresentable
    {
        readonly ILessonsTranslations translations;
        readonly LessonsVM vm;
        LessonSticker advancedSticker;
        ClearPanel continuePanel;
        IInstance instance;

        /// <summary>
        /// Retained in OnPrepare and released in OnDispose; every sticker graphic draws with it.
        /// </summary>
        IMaterialis material;

        Panel panel;
        LessonSticker returnSticker;
        LessonSticker serveSticker;
        LessonSticker spinSticker;

        public LessonsView(LessonsVM vm, LessonsPresenter presenter, ILessonsTranslations translations)
            : base(presenter)
        {
            this.vm = vm;
            this.translations = translations;
            presenter.View = this;
            // The back button takes the continue path, which closes the screen in the same way as
            // the close button.
            RegisterBackButtonAction(presenter.RequestContinue);
        }

        public void AnimateOut(float delay = 0f)
        {
            Sfx.Effects.OptionsOverlayClose().Play();
            // Moves the panel to a y of screen height plus 200. The close path passes a 0.2 second
            // delay, while picking a lesson passes 0, so the panel leaves at once.
            panel.MoveTo(delay, iTween.EaseType.easeInQuad, null, null, 0.4f, null, YScreen.height + 200);

            // The continue panel only exists once DisplayContinue has run; otherwise there is
            // nothing more to animate.
            if (continuePanel == null) return;
            continuePanel.AnimateOut();
        }

        protected override void OnDisplay(Action oc)
        {
            // Tweens the panel from its starting y of minus the screen height to y 120. The next
            // lesson flashes and oc runs only when the tween ends, so the caller's completion
            // waits for the slide-in.
            panel.MoveTo(null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, (PY)120, null, iTween.LoopType.none,
                () =>
                {
                    FlashNextTutorial();
                    oc();
                }
            );
            Sfx.Effects.OptionsOverlayOpen().Play();
        }

        public void DisplayContinue()
        {
            CreateContinueButton();
            continuePanel.AnimateIn();
        }

        /// <summary>
        /// Rebuilds each sticker's text, so a lesson completed after OnPrepare now shows the silver
        /// style. It also disposes any running flash.
        /// </summary>
        public void Reset()
        {
            returnSticker.Reset();
            spinSticker.Reset();
            serveSticker.Reset();
            advancedSticker.Reset();
        }

        protected override void OnDispose()
        {
            DeregisterBackButtonAction();

            instance.DisposeIfNotNull();
            material.ReleaseIfNotNull();
            returnSticker.DisposeIfNotNull();
            spinSticker.DisposeIfNotNull();
            serveSticker.DisposeIfNotNull();
            advancedSticker.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            // Retain pairs with ReleaseIfNotNull in OnDispose.
            material = new Materialis(shaders.AlphaSelfIllum, Dalvitro.Unity.TTT.Assets.Textures.Atlases.LessonsAtlas).Retain();
            instance = new OverlayGroup("Lessons", zOrder: ZOrder);

            // The panel starts at minus the screen height so that OnDisplay can slide it in. The
            // title, picture and close button are its children and move with it.
            var blackPanel = ScreenComponents.AddBlackPanel(instance, 22, 13, new Point((PX)86, -YScreen.height));
            var t = translations.Title;
            panel = blackPanel;
            Label.Create(t.Text, t.Text, Styles.TitleSilver, fontSize: (SX)111, parent: panel, position: new SPoint(20, -2),
                zindex: 2 + Label.AddZIndexDebugValue(0.1f), width: (SX)350, textAnchor: TextAnchor2.BottomLeft,
                alignment: TextAlignment2.Left, strokeSize: (SX)4.44f);
            panel.AddGraphic(material.Material, LessonsAtlas.Picture, new SPoint(6, 10), zOrder: 2,
                pivot: GuiPivotPoints.TopLeft);
            ScreenComponents.AddCloseButton(panel, panel.Material, presenter.RequestClose, GuiPivotPoints.TopLeft, null, null, 2,
                new SPoint(740, -29));

            // The stickers are created last because their constructors parent onto panel and draw
            // with material, and both of these are set above.
            returnSticker = new LessonSticker(this, vm.Return);
            spinSticker = new LessonSticker(this, vm.Spin);
            serveSticker = new LessonSticker(this, vm.Serve);
            advancedSticker = new LessonSticker(this, vm.AdvancedServe);
        }

        void CreateContinueButton()
        {
            continuePanel = ClearPanel.CreateContinue(presenter.RequestContinue, (SY)10, (SX)300);
        }

        /// <summary>
        /// Flashes at most one sticker, chosen by the tutorial's next lesson type. A type that
        /// matches no case flashes nothing.
        /// </summary>
        void FlashNextTutorial()
        {
            var lessonType = vm.GetNextLessonType;
            if (lessonType == null) return;
            switch (lessonType.Value)
            {
                case Models.LessonType.Return:
                    returnSticker.Flash();
                    break;
                case Models.LessonType.Spin:
                    spinSticker.Flash();
                    break;
                case Models.LessonType.Serve:
                    serveSticker.Flash();
                    break;
                case Models.LessonType.AdvancedServe:
                    advancedSticker.Flash();
                    break;
            }
        }

        /// <summary>
        /// One lesson's group on the panel, made up of a clickable icon, an outline ring and one or
        /// more text labels.
        /// </summary>
        class LessonSticker : IDisposable
        {
            readonly OverlayGroup container;
            readonly LessonVM lessonVm;
            readonly LessonsView v;
            Flasher flasher;
            Graphic icon;
            List<Label> lessonText;

            public LessonSticker(LessonsView v, LessonVM lessonVm)
            {
                this.v = v;
                this.lessonVm = lessonVm;
                var lessonType = lessonVm.LessonType;
                // The group is named after the lesson type and placed at the view model's
                // position, so the icon, outline and text below are laid out relative to it.
                container = new OverlayGroup(lessonType.ToString(), null, null, v.panel, null, 0)
                            {LocalPosition = lessonVm.Position};
                CreateIcon();
                Graphic.Create(v.material.Material, LessonsAtlas.Circleoutline, name: "Outline",
                        position: new SPoint(0, -11), parent: container, zOrder: 3);
                CreateLessonText();
            }

            public void Dispose()
            {
                flasher.DisposeIfNotNull();
            }

            public void Flash()
            {
                // Each call makes a new flasher for the icon and runs it without awaiting. The
                // field keeps only the latest flasher, and that is the one Reset and Dispose
                // dispose.
                flasher = new Flasher(icon, 1000);
                flasher.Flash().Asynchronously();
            }

            public void Reset()
            {
                flasher.DisposeIfNotNull();
                // The old labels are disposed before new ones are created, so the lesson text is
                // not drawn twice.
                lessonText.ForEach(t => t.DisposeIfNotNull());
                CreateLessonText();
            }

            void CreateIcon()
            {
                icon = Graphic.Create(v.material.Material, lessonVm.Sprite, name: "Icon", parent: container);
                icon.MakeClickable(() =>
                {
                    // Clicking the icon starts that lesson through the presenter, which hides the
                    // view immediately.
                    v.presenter.RequestTutorial(lessonVm.LessonType);
                });
            }

            void CreateLessonText()
            {
                // A '|' in the translated text marks a line break. For example, "A|B" gives two
                // 220-wide labels at y 110 and 155 (110 + 1 × 45). Text with no '|' gives a single
                // 250-wide label at FontPosition (0, 120).
                var tokens = lessonVm.LocalText.Text.Split('|');
                lessonText = new List<Label>();
                if (tokens.Length > 1)
                {
                    for (var i = 0; i < tokens.Length; i++)
                    {
                        lessonText.Add(Label.Create(lessonVm.LocalText.Text, tokens[i], lessonVm.Style, fontSize: (SX)57, parent: container,
                            position: new SPoint(0, 110 + i * 45), zindex: 3 + Label.AddZIndexDebugValue(0.1f),
                            tracking: (SX)4, width: (SX)220));
                    }
                }
                else
                {
                    lessonText.Add(Label.Create(lessonVm.LocalText.Text, lessonVm.LocalText.Text, lessonVm.Style, fontSize: (SX)57, parent: container,
                    position: lessonVm.FontPosition, zindex: 3 + Label.AddZIndexDebugValue(0.1f),
                    tracking: (SX)4, width: (SX)250));
                }
            }
        }
    }
}
