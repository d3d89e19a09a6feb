/*
 * Holds a text template with an optional id and size, and resolves {{key}} placeholders on the
 * first read of LB. Only gameservice, matched in any letter case, is replaced, using a name read
 * once in the static constructor. The result is cached in _text, and MB can then format it with
 * arguments. NB, OB, PB and QB fill missing sizes from caller fallbacks.
 */
#region

using System.Text.RegularExpressions;
using Dalvitro.Unity.TTT.Runtime;

#endregion

namespace A
{
    public struct GEF
    {
        private static readonly string GameServiceName;

        private static readonly Regex KeyPattern;
        
        private readonly string _template;
        
        private string _text;
        
        private int? _id;
        
        private int? _width;
        
        private int? _height;
        
        public int? IB
        {
            private set
            {
                _id = value;
            }
            get
            {
                return _id;
            }
        }

        public int? JB
        {
            private set
            {
                _width = value;
            }
            get
            {
                return _width;
            }
        }

        public int? KB
        {
            private set
            {
                _height = value;
            }
            get
            {
                return _height;
            }
        }
        
        public string LB
        {
            get
            {
                // The cache is written into whichever struct copy reads LB, so a copy taken before
                // that read resolves again on its own read.
                return _text ?? (_text = Resolve());
            }
        }

        /// <summary>
        /// Runs once before the first use of GEF, so GameServiceName is read a single time and then
        /// shared by every instance.
        /// </summary>
        static GEF()
        {
            var expression = @"({{(?<key>.+?)}})";
            KeyPattern = new Regex(expression);
            GameServiceName = OD.DB<VU>().TB;
        }

        public GEF MB(params object[] args)
        {
            // Formats the resolved text rather than the template and stores the result, so a
            // second MB call formats already formatted text. Returning this lets a call on a
            // temporary still hand back the formatted value.
            _text = JK.BB(LB, args);
            return this;
        }
            
        public GEF(string template)
        {
            // Zeroing the struct first meets the rule that a struct constructor assigns every
            // field, and it leaves the id and sizes null.
            this = default(GEF);
            _template = template;
        }

        public int NB(int fallback)
        {
            return JB ?? fallback;
        }

        public int OB(int fallback)
        {
            return KB ?? fallback;
        }
        
        public QG PB(int fallbackWidth, int fallbackHeight)
        {
            // Example: with JB null and KB 20, PB(100, 50) builds a UG from 100 and 20 and
            // converts it through UG.CB.
            int width = JB ?? fallbackWidth;
            int height = KB ?? fallbackHeight;
            return UG.CB(new UG(width, height));
        }

        public QG QB(int fallbackWidth, int fallbackHeight)
        {
            int width = JB ?? fallbackWidth;
            int height = KB ?? fallbackHeight;
            return MG.CB(new MG(width, height));
        }
        
        public GEF(string template, int? id = null,
            int? width = null, int? height = null)
        {
            this = default(GEF);
            _template = template;
            IB = id;
            JB = width;
            KB = height;
        }

        private string Resolve()
        {
            return KeyPattern.Replace(_template, ReplaceKey);
        }

        private static string ReplaceKey(Match match)
        {
            // Example: {{GameService}} and {{gameservice}} both become GameServiceName, while
            // {{other}} is returned with its braces unchanged. The lazy .+? makes {{a}}{{b}} two
            // matches rather than one.
            var key = match.Groups["key"].Value.ToLower();
            if (key == "gameservice")
            {
                return GameServiceName;
            }

            return match.Value;
        }
    }
}
