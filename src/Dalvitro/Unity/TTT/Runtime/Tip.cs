/*
 * Holds a font size and a text, both fixed after construction. Equals and GetHashCode use only
 * Text, so two tips that differ only in FontSize are equal and hash alike.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class Tip
    {
        private int size;
        private string text;

        public Tip(int size, string text)
        {
            this.FontSize = size;
            this.Text = text;
        }

        // <instance methods>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The runtime types must match exactly before the texts are compared.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return EB((Tip) obj);
        }

        protected bool EB(Tip other)
        {
            return string.Equals(this.Text, other.Text);
        }

        public override int GetHashCode()
        {
            // A null Text hashes to 0, and string.Equals treats two null texts as equal, so Equals
            // and GetHashCode stay consistent.
            return Text != null ? Text.GetHashCode() : 0;
        }

        // <properties>
        public int FontSize
        {
            get
            {
                return size;
            }
            private set
            {
                size = value;
            }
        }

        public string Text
        {
            get
            {
                return text;
            }
            private set
            {
                text = value;
            }
        }
    }
}
