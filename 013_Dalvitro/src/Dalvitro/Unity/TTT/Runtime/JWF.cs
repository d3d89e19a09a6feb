using Dalvitro.Unity.TTT.UI.Translations;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// One translated text as the obfuscated screens read it: the same text as LocalText, under
    /// other member names (HB the font size, IB the text, LB fills its placeholders).
    /// </summary>
    public sealed class JWF
    {
        private readonly LocalText text;

        public JWF(string text)
            : this(text, null, null, null)
        {
        }

        public JWF(string text, int? size, int? x, int? y)
        {
            this.text = new LocalText(text, size, x, y);
        }

        private JWF(LocalText text)
        {
            this.text = text;
        }

        public int? HB
        {
            get { return text.FontSize; }
        }

        public string IB
        {
            get { return text.Text; }
        }

        public JWF LB(params object[] args)
        {
            return new JWF(text.FillText(args));
        }
    }
}
