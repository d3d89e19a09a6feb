namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Tip payload. Equality and hashing use the text only, so two tips with the same text but
    /// different sizes are equal.
    /// </summary>
    public sealed class YMB
    {
        private int size;
        private string text;

        public YMB(int size, string text)
        {
            this.CB = size;
            this.DB = text;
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

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return EB((YMB) obj);
        }

        protected bool EB(YMB other)
        {
            return string.Equals(this.DB, other.DB);
        }

        public override int GetHashCode()
        {
            // A null text hashes to 0, which matches string.Equals treating two nulls as equal.
            return DB != null ? DB.GetHashCode() : 0;
        }

        // <properties>
        public int CB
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

        public string DB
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
