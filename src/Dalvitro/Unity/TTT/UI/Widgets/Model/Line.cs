/*
 * Groups the words of one laid-out line and records whether wrapping, rather than a typed newline
 * or the end of text, ended it.
 */
using System.Collections;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.UI.Widgets.Model
{
    internal struct Line : IEnumerable<Word>
    {
        public Line(IList<Word> words, bool wordWrapped) : this()
        {
            WordWrapped = wordWrapped;
            Words = words;
        }

        public float Width
        {
            get
            {
                if (Words.Count == 0)
                {
                    return 0f;
                }
                // Width spans from the first word's left edge to the last word's right edge, both
                // taken from rendered vertices; for example, X 5 and RightExtent 85 give 80.
                float first = Words[0].X;
                return Words[Words.Count - 1].RightExtent - first;
            }
        }

        public int WordCount
        {
            get { return Words.Count; }
        }

        public IList<Word> Words { get; private set; }
        public bool WordWrapped { get; private set; }

        public IEnumerator<Word> GetEnumerator()
        {
            return Words.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
