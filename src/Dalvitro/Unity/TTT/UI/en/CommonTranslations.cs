/*
 * Supplies the shared English UI strings behind ICommonTranslations. Each property builds a fresh
 * LocalText every time it is read, most from one entry of Text and a few from fixed literals. No
 * state is kept between reads, so the order in which properties are read has no effect, and one
 * returned value is not tied to the next.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class CommonTranslations : ICommonTranslations
	{
		public LocalText First { get { return new LocalText(Text.Common_First); } }
		public LocalText Second { get { return new LocalText(Text.Common_Second); } }
		public LocalText Third { get { return new LocalText(Text.Common_Third); } }
		public LocalText Feedback { get { return new LocalText(Text.Common_Feedback); } }
        public LocalText Fourth { get { return new LocalText(Text.Common_Fourth); } }
        public LocalText Finalist { get { return new LocalText(Text.Common_Finalist); } }
        public LocalText Forum { get { return new LocalText(Text.Common_Forum); } }
        public LocalText Loading { get { return new LocalText(Text.Common_Loading); } }
        public LocalText No { get { return new LocalText(Text.no); } }
        public LocalText Ok { get { return new LocalText(Text.Common_Ok); } }
        public LocalText Fifth { get { return new LocalText(Text.Common_Fifth); } }
        public LocalText Sixth { get { return new LocalText(Text.Common_Sixth); } }
        /// <summary>
        /// FirstPlace reads Text._1st_Place, while the other place properties read Common_ prefixed
        /// entries. Each getter refers to its Text entry by name, so renaming an entry means
        /// updating the getter for the code to compile.
        /// </summary>
        public LocalText FirstPlace { get { return new LocalText(Text._1st_Place); } }
        public LocalText SecondPlace { get { return new LocalText(Text.Common_SecondPlace); } }
        public LocalText ThirdPlace { get { return new LocalText(Text.Common_ThirdPlace); } }
        public LocalText ForthPlace { get { return new LocalText(Text.Common_ForthPlace); } }
        public LocalText FifthPlace { get { return new LocalText(Text.Common_FifthPlace); } }
        public LocalText SixthPlace { get { return new LocalText(Text.Common_SixthPlace); } }

        /// <summary>
        /// Unlike the Text-backed properties, this holds a literal composite-format pattern.
        /// Passing it to string.Format with 5 for {0} gives "+ 5s".
        /// </summary>
        [DoNotTranslate]
        public LocalText AddXSeconds { get { return new LocalText("+ {0}s"); } }

        /// <summary>
        /// Same pattern with no space after the plus sign, so formatting with 5 gives "+5s". The
        /// two differ only in that spacing, so choose by the layout the text goes into.
        /// </summary>
        [DoNotTranslate]
        public LocalText AddXSecondsNoWhiteSpace { get { return new LocalText("+{0}s"); } }
        public LocalText Arcade { get { return new LocalText(Text.arcade); } }
        public LocalText Back { get { return new LocalText(Text.Common_Back); } }
        public LocalText Cancel { get { return new LocalText(Text.Common_Cancel); } }
        public LocalText Play { get { return new LocalText(Text.play); } }

        /// <summary>
        /// Returns a fixed literal rather than a Text entry, so its value does not follow whatever
        /// Text holds. Like the seconds patterns above, it carries DoNotTranslate.
        /// </summary>
        [DoNotTranslate]
        public LocalText PrivacyPolicy { get { return new LocalText("プライバシー"); } }
		public LocalText QuarterFinalist { get { return new LocalText(Text.Common_QuarterFinalist); } }
		public LocalText Quit { get { return new LocalText(Text.quit); } }
		public LocalText Ready { get { return new LocalText(Text.Ready); } }
		public LocalText Restart { get { return new LocalText(Text.restart); } }
		public LocalText Resume { get { return new LocalText(Text.Common_Resume); } }
		public LocalText Select { get { return new LocalText(Text.Common_Select); } }
		public LocalText SemiFinalist { get { return new LocalText(Text.Common_SemiFinalist); } }
		public LocalText Timeout { get { return new LocalText(Text.Time_Out); } }
		public LocalText Try { get { return new LocalText(Text.Common_Try); } }
		public LocalText UpdateNow { get { return new LocalText(Text.Common_UpdateNow); } }
		public LocalText Yes { get { return new LocalText(Text.yes); } }
        public LocalText Continue { get { return new LocalText(Text._continue); } }
	    /// <summary>
	    /// Default_Name, like Ready, reads a Text entry of the same name without the Common_
	    /// prefix.
	    /// </summary>
	    public LocalText Default_Name { get { return new LocalText(Text.Default_Name); } }
	    public LocalText Demo { get { return new LocalText(Text.Common_Demo); } }
	    public LocalText Waiting { get { return new LocalText(Text.Common_Waiting); } }
	}
}
