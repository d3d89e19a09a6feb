/*
 * Tracks tutorial progress in the store as four lessons, each a persisted completion flag, plus a
 * separate viewed flag. The array order Return, Spin, Serve, AdvancedServe decides which lesson
 * NextLesson returns. The named properties refer to the same Lesson objects held in the array.
 */
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Models;
using System;
using System.Linq;

namespace Dalvitro.Unity.TTT.Data
{
    public class Tutorial : IDisposable
    {
        private readonly Tutorial.Lesson[] lessons;
        private readonly BoolDatum tutorialViewed;

        public Tutorial(IDataStore store)
        {
            lessons = new[]
            {
                Return     = new Lesson(store, LessonType.Return),
                Spin       = new Lesson(store, LessonType.Spin),
                Serve      = new Lesson(store, LessonType.Serve),
                AdvancedServe = new Lesson(store, LessonType.AdvancedServe)
            };
            tutorialViewed = new BoolDatum("History.TutorialViewed", false, store);
        }

        public Lesson AdvancedServe { get; private set; }
        public bool HasCompletedAllLessons { get { return lessons.All(lesson => lesson.HasCompleted); } }
        /// <summary>
        /// Returns null once every lesson is completed.
        /// </summary>
        public Lesson NextLesson { get { return lessons.FirstOrDefault(lesson => !lesson.HasCompleted); } }
        public Lesson Return { get; private set; }
        public Lesson Serve { get; private set; }
        public Lesson Spin { get; private set; }
        public bool Viewed
        {
            // Completing any lesson counts as viewed, so setting Viewed to false has no visible
            // effect while a lesson is completed.
            get { return tutorialViewed.Value ? true : lessons.Any(l => l.HasCompleted); }
            set { tutorialViewed.Value = value; }
        }

        public void Dispose()
        {
        }

        public class Lesson
        {
            private readonly IntDatum datum;

            public Lesson(IDataStore store, LessonType type)
            {
                Type = type;

                datum = new IntDatum(StoreKeys.Tutorial((int)type), 0, store);
            }

            public bool HasCompleted
            {
                // Only a stored 1 means completed; 0 or any other value reads as not completed.
                get { return datum.Value == 1; }
                set { datum.Value = value ? 1 : 0; }
            }

            public LessonType Type { get; private set; }
        }
    }
}
