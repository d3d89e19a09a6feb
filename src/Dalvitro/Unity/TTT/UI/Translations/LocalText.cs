/*
 * Holds a piece of text with optional font-size and position overrides. Text expands {{key}}
 * placeholders on first read and caches the result. Only the key "gameservice", matched
 * case-insensitively, is replaced, with the game service's name; any other placeholder is left as
 * written. FillText applies Fill to the expanded text and stores the result as the new cached
 * value.
 */
using System.Text.RegularExpressions;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.UI.Translations
{
    public struct LocalText
    {
        private readonly string rawText;
        /// <summary>
        /// The lazy +? quantifier makes "{{a}} and {{b}}" produce two matches instead of one match
        /// spanning both.
        /// </summary>
        private static readonly Regex regex = new Regex(@"({{(?<key>.+?)}})");
        private string processedText;

        public LocalText(string text)
            : this()
        {
            rawText = text;
        }

        public LocalText(string text, int? fontSize = null, int? x = null, int? y = null)
            : this()
        {
            rawText = text;
            FontSize = fontSize;
            X = x;
            Y = y;
        }

        public static implicit operator LocalText(string text) => new LocalText(text);

        public int? FontSize { get; private set; }

        /// <summary>
        /// The cache lives in processedText. Because LocalText is a struct, it persists only in the
        /// copy that Text was read on.
        /// </summary>
        public string Text => processedText ?? (processedText = ProcessText());

        public int? X { get; private set; }

        public int? Y { get; private set; }

        public LocalText FillText(params object[] args)
        {
            // This overwrites the cache, so later reads of Text return the filled string. The
            // method returns a copy of this struct.
            processedText = Text.Fill(args);
            return this;
        }

        public Point GetPPointOr(int x, int y)
        {
            // Each override falls back independently: with X null and Y 30, GetPPointOr(10, 20)
            // gives PPoint(10, 30).
            return new PPoint(X ?? x, Y ?? y);
        }

        public Point GetSPointOr(int x, int y)
        {
            return new SPoint(X ?? x, Y ?? y);
        }

        public int GetXor(int x)
        {
            return X ?? x;
        }

        public int GetYor(int y)
        {
            return Y ?? y;
        }

        private string ProcessText()
        {
            return regex.Replace(rawText, match =>
                match.Groups["key"].Value.ToLower() == "gameservice"
                    ? SL.Get<Interfaces.GameServices.IGameService>().Name
                    : match.Value);
        }
    }
}
