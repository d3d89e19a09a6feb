/*
 * Answers the EU settings members with literal numbers and strings, so every read returns the same
 * value. NB is left abstract, so each concrete subclass must supply that one value.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class HNB : EU
    {
        // <instance properties>
        public int AB
        {
            get
            {
                return 2015;
            }
        }

        public string BB
        {
            get
            {
                return "Player1";
            }
        }

        public string CB
        {
            get
            {
                return "support@studio.example";
            }
        }

        public string DB
        {
            get
            {
                return "http://www.facebook.com/SampleStudio";
            }
        }

        public int EB
        {
            get
            {
                return 1;
            }
        }

        public int FB
        {
            get
            {
                // Evaluates to 10800. HB below evaluates to 7200.
                return 60 * 60 * 3;
            }
        }

        public int GB
        {
            get
            {
                return 5;
            }
        }

        public int HB
        {
            get
            {
                return 60 * 60 * 2;
            }
        }

        public int IB
        {
            get
            {
                return 700;
            }
        }

        public string JB
        {
            get
            {
                return "http://www.twitter.com/SampleStudio";
            }
        }

        public string KB
        {
            get
            {
                return "http://short.example";
            }
        }

        public string LB
        {
            get
            {
                return "http://www.studio.example/games/";
            }
        }

        public string MB
        {
            get
            {
                return "http://www.game.example";
            }
        }

        /// <summary>
        /// This is the only member without a value here. When the EU that GNB receives is an HNB
        /// subclass, GNB.JB returns what that subclass gives.
        /// </summary>
        public abstract string NB
        {
            get;
        }
    }
}
