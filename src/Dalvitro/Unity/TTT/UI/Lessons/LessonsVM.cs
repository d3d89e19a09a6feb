/*
 * Builds the four lesson view models for the lessons screen and exposes which lesson comes next.
 * Each model pairs a tutorial lesson with its translation, atlas image and fixed position. The
 * view reads them once to build stickers and again to pick the sticker to flash.
 */
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.Lessons
{
    using Data;

    public class LessonsVM
    {
        readonly Tutorial tutorial;

        public LessonsVM(Tutorial tutorial, ILessonsTranslations translations)
        {
            this.tutorial = tutorial;

            Return = new LessonVM(tutorial.Return, translations.Return, LessonsAtlas.Imagereturns, new SPoint(420, 35));
            Serve = new LessonVM(tutorial.Serve, translations.Serve, LessonsAtlas.Imageserve, new SPoint(420, 205));
            Spin = new LessonVM(tutorial.Spin, translations.Spin, LessonsAtlas.Imagespin, new SPoint(640, 35));
            // The positions form a two-by-two grid: x 420 and 640 for the columns, y 35 for the
            // top row and 205 or 215 for the bottom row.
            AdvancedServe = new LessonVM(tutorial.AdvancedServe, translations.AdvancedServe, LessonsAtlas.Imageadvserve, new SPoint(640, 215));
        }

        public LessonVM AdvancedServe { get; private set; }
        /// <summary>
        /// Returns null when tutorial.NextLesson is null, and in that case the view flashes no
        /// sticker.
        /// </summary>
        public Models.LessonType? GetNextLessonType {
            get {
                var l = tutorial.NextLesson;
                if (l == null) return null;
                return l.Type;
            }
        }
        public LessonVM Return { get; private set; }
        public LessonVM Serve { get; private set; }
        public LessonVM Spin { get; private set; }
    }
}
