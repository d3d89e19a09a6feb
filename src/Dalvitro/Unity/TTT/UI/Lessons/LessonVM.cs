/*
 * Holds the display data for one lesson sticker: its localized text, icon sprite, placement and
 * lesson type, all copied from a tutorial lesson at construction. Only the text style stays live,
 * because it is read from the lesson on each access, so a completed lesson shows silver instead of
 * blue.
 */
using Dalvitro.Unity.Ui.Orthographic;
using Models = Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Widgets;

namespace Dalvitro.Unity.TTT.UI.Lessons {
    using Data;

    public class LessonVM
    {
        readonly Tutorial.Lesson lesson;

        public LessonVM(Tutorial.Lesson lesson, LocalText localText, Ui.Orthographic.Sprite sprite, SPoint position)
        {
            this.lesson = lesson;
            LocalText = localText;
            Sprite = sprite;
            Position = position;
            LessonType = lesson.Type;
            // Fixed text offset used only when the lesson text has no '|' and so fits on one line;
            // multi-line text gets its own positions in the view.
            FontPosition = new SPoint(0, 120);
        }
        public Point FontPosition { get; private set; }

        public Models.LessonType LessonType { get; private set; }
        public LocalText LocalText { get; private set; }
        public SPoint Position { get; private set; }
        public Ui.Orthographic.Sprite Sprite { get; private set; }

        public Style Style {
            get {
                return lesson.HasCompleted ? Styles.TitleSilver : Styles.TitleBlue;
            }
        }
    }
}
