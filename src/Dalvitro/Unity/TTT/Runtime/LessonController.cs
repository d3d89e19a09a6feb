/*
 * A base for screen controllers that run one tutorial lesson at a time on a screen of type A.
 * StartLesson maps a lesson type to a new lesson bound to the screen and disposes any lesson
 * already running. It passes the subclass's OnLessonFinished and a callback that marks that lesson
 * complete in the current player progress.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class LessonController<A> : ScreenController where A : ILessonScreen
    {
        private Lesson currentLesson;
        protected A Screen;

        protected abstract void OnLessonFinished();

        public void Dispose()
        {
            Disposer.TryDispose((IDisposable)currentLesson);
            Disposer.TryDispose((IDisposable)Screen);
        }

        private void RunLesson(Lesson lesson)
        {
            // The previous lesson is released before the new one is stored and started, so only
            // the latest lesson is kept.
            Disposer.TryDispose((IDisposable)currentLesson);
            currentLesson = lesson;
            currentLesson.Start();
        }

        protected void StartLesson(LessonType lessonType)
        {
            App.Feedback.Tap();
            // A type outside the four handled cases falls through without starting anything, and
            // the current lesson keeps running.
            switch (lessonType)
            {
                case LessonType.AdvancedServe:
                    // Screen must also implement ITutorialView, or this cast throws
                    // InvalidCastException.
                    RunLesson(new AdvancedServeLesson((ITutorialView)Screen, OnLessonFinished,
                        () => PlayerProgress.Current.AdvancedServe.IsComplete = true));
                    return;
                case LessonType.Return:
                    RunLesson(new ReturnLesson((ITutorialView)Screen, OnLessonFinished,
                        () => PlayerProgress.Current.Return.IsComplete = true));
                    return;
                case LessonType.Serve:
                    RunLesson(new ServeLesson((ITutorialView)Screen, OnLessonFinished,
                        () => PlayerProgress.Current.Serve.IsComplete = true));
                    return;
                case LessonType.Spin:
                    RunLesson(new SpinLesson((ITutorialView)Screen, OnLessonFinished,
                        () => PlayerProgress.Current.Spin.IsComplete = true));
                    return;
            }
        }
    }
}
