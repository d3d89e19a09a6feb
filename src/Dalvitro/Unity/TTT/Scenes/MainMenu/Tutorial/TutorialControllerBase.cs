/*
 * Selects a tutorial lesson by type and keeps at most one lesson alive for a view of type TView.
 * LessonRequested disables input and builds the matching lesson with the view, a back-to-selection
 * callback and a callback that marks that lesson complete in Settings. DisplayLesson disposes the
 * previous lesson before showing the new one, and Dispose frees both the current lesson and the
 * view.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.AdvancedServe;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Returns;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Serve;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Spin;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
    public abstract class TutorialControllerBase<TView>: ITrackableScreen
    where TView : TutorialViewBase
    {
        /// <summary>
        /// Holds the only live lesson. It is null until the first request.
        /// </summary>
        private LessonBase currLesson;

        protected TView view;

        public void Dispose()
        {
            currLesson.DisposeIfNotNull();
            view.DisposeIfNotNull();
        }

        /// <summary>
        /// Implemented by subclasses and passed to every lesson as its way back to the selection
        /// screen.
        /// </summary>
        protected abstract void BackToLessonSelection();

        /// <summary>
        /// The old lesson is disposed before the reference is replaced, so switching lessons never
        /// leaves two lessons alive.
        /// </summary>
        private void DisplayLesson(LessonBase screen)
        {
            currLesson.DisposeIfNotNull();
            currLesson = screen;
            currLesson.Display();
        }

        protected void LessonRequested(LessonType type)
        {
            // Nothing here enables input again, and a type that matches no case leaves input
            // disabled with no lesson shown.
            Context.Input.Disable();

            switch (type)
            {
                case LessonType.Serve:
                {
                    // The last lambda runs when the lesson reports completion and sets only that
                    // lesson's HasCompleted flag.
                    DisplayLesson(
                    new ServeLesson(
                    view,
                    BackToLessonSelection,
                    () => Settings.Tutorial.Serve.HasCompleted = true
                    )
                    );
                }
                break;

                case LessonType.AdvancedServe:
                {
                    DisplayLesson(
                    new AdvancedServeLesson(
                    view,
                    BackToLessonSelection,
                    () => Settings.Tutorial.AdvancedServe.HasCompleted = true
                    )
                    );
                }
                break;

                case LessonType.Return:
                {
                    DisplayLesson(
                    new ReturnsLesson(
                    view,
                    BackToLessonSelection,
                    () => Settings.Tutorial.Return.HasCompleted = true
                    )
                    );
                }
                break;

                case LessonType.Spin:
                {
                    DisplayLesson(
                    new SpinLesson(
                    view,
                    BackToLessonSelection,
                    () => Settings.Tutorial.Spin.HasCompleted = true
                    )
                    );
                }
                break;
            }
        }
    }
}
