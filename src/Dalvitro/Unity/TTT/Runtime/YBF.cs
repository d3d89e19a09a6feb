/*
 * Turns a status kind into a title and an optional subtitle taken from the texts, both resolved
 * once in the constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YBF
    {
        private readonly HEF texts;

        private readonly FDB kind;

        public YBF(FDB statusKind, HEF statusTexts, bool hasSubtitle)
        {
            this.kind = statusKind;
            this.texts = statusTexts;
            this.HB = this.GetTitle();
            this.FB = hasSubtitle;
            // GB stays null when there is no subtitle, and XBF reads it only when FB is true.
            if (hasSubtitle)
            {
                this.GB = this.GetSubtitle();
            }
        }

        public bool FB { get; private set; }

        public JWF GB { get; private set; }

        public JWF HB { get; private set; }

        private JWF GetSubtitle()
        {
            switch (this.kind)
            {
                case FDB.AD:
                    return this.texts.BB;
                case FDB.DC:
                    return this.texts.HB;
                case FDB.AB:
                    return this.texts.JB;
                case FDB.CD:
                    return this.texts.DB;
                case FDB.BD:
                    return this.texts.FB;
                case FDB.ED:
                    // ED has a title (texts.AB) but an empty subtitle. Any unlisted kind gets an
                    // empty title and an empty subtitle.
                    return new JWF("");
                default:
                    return new JWF("");
            }
        }

        private JWF GetTitle()
        {
            switch (this.kind)
            {
                case FDB.AD:
                    return this.texts.CB;
                case FDB.DC:
                    return this.texts.IB;
                case FDB.AB:
                    return this.texts.KB;
                case FDB.CD:
                    return this.texts.EB;
                case FDB.BD:
                    return this.texts.GB;
                case FDB.ED:
                    return this.texts.AB;
                default:
                    return new JWF("");
            }
        }
    }
}
