using Dalvitro.Unity.TTT.UI.Translations;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// One translated text as the obfuscated screens read it: the same text as LocalText, under
    /// the same member names (FontSize, Text, and FillText, which fills its placeholders).
    /// </summary>
    public sealed class LocalizedText
    {
        private readonly LocalText text;

        public LocalizedText(string text)
            : this(text, null, null, null)
        {
        }

        public LocalizedText(string text, int? size, int? x, int? y)
        {
            this.text = new LocalText(text, size, x, y);
        }

        private LocalizedText(LocalText text)
        {
            this.text = text;
        }

        public int? FontSize
        {
            get { return text.FontSize; }
        }

        public string Text
        {
            get { return text.Text; }
        }

        public LocalizedText FillText(params object[] args)
        {
            return new LocalizedText(text.FillText(args));
        }
    }
}
