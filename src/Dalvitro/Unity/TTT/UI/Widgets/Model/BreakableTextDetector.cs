using System.Collections.Generic;
using Dalvitro.Unity.TTT.UI.Widgets.Model.Characters;

namespace Dalvitro.Unity.TTT.UI.Widgets.Model
{
    /// <summary>
    /// Break rule for Chinese and Japanese text: besides after spaces and line breaks, a line may
    /// break between two glyphs when either is an ideograph or kana, except before a closing mark
    /// or after an opening one.
    /// </summary>
    internal class BreakableTextDetector : IBreakableTextDetector
    {
        private readonly string notLineEnd;
        private readonly string notLineStart;

        private BreakableTextDetector(string notLineStart, string notLineEnd)
        {
            this.notLineStart = notLineStart;
            this.notLineEnd = notLineEnd;
        }

        public static IBreakableTextDetector CreateForChineseSimplified()
        {
            return new BreakableTextDetector("!%),.:;?]}¢°·’\"、。〉》」』】〕〗〞︰︱︳﹐﹑﹒﹓﹔﹕﹖﹘﹚﹜！＂％＇），．：；？］｝～", "$(£¥·‘\"〈《「『【〔〖〝﹙﹛＄（．［｛￡￥");
        }

        public static IBreakableTextDetector CreateForChineseTraditional()
        {
            return new BreakableTextDetector("!),.:;?]}¢·–—’\"•、。〆〞〕〉》」︰︱︲︳﹐﹑﹒﹓﹔﹕﹖﹘﹚﹜！），．：；？︶︸︺︼︾﹀﹂﹗］｜｝､", "([{£¥‘\"‵〈《「『〔〝︴﹙﹛（｛︵︷︹︻︽︿﹁﹃﹏");
        }

        public static IBreakableTextDetector CreateForJapanese()
        {
            return new BreakableTextDetector(")]｝〕〉》」』】〙〗〟’\"｠»ヽヾーァィゥェォッャュョヮヵヶぁぃぅぇぉっゃゅょゎゕゖㇰㇱㇲㇳㇴㇵㇶㇷㇸㇹㇺㇻㇼㇽㇾㇿ々〻‐゠–〜？!‼⁇⁈⁉・、:;,。.", "([｛〔〈《「『【〘〖〝‘\"｟«");
        }

        public bool IsBreakable(LinkedListNode<ICharacter> cur)
        {
            if (cur.Previous == null)
            {
                return false;
            }

            var previous = cur.Previous.Value;

            if (!(previous is Glyph))
            {
                return true;
            }

            if (!(cur.Value is Glyph) || !IsWide(previous.Letter) && !IsWide(cur.Value.Letter))
            {
                return false;
            }

            return notLineStart.IndexOf(cur.Value.Letter) < 0 && notLineEnd.IndexOf(previous.Letter) < 0;
        }

        private static bool IsWide(char letter)
        {
            return letter >= '\u2E80';
        }
    }
}
