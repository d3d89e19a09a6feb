/*
 * Turns a string into a linked list of characters for layout: each '\n' becomes a NewLine, each '
 * ' a Space and every other char a Glyph. Height starts at one line height and grows by the
 * paragraph spacing per newline and by one line per inserted wrap. A TextNavigator cursor walks
 * and edits that same list, with break rules picked from the profile language. Lines regroups the
 * current list into lines and words on each read.
 */
using System.Collections.Generic;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.UI.Widgets.Model.Characters;
using UnityEngine;
using Dalvitro.Unity.Design;
using UsedImplicitlyAttribute = JetBrains.Annotations.UsedImplicitlyAttribute;
using Space = Dalvitro.Unity.TTT.UI.Widgets.Model.Characters.Space;

namespace Dalvitro.Unity.TTT.UI.Widgets.Model
{
    internal class TextModel
    {
        private readonly LinkedList<ICharacter> chars;
        private readonly ScaledFontDescriptor font;

        /// <summary>
        /// One ellipsis glyph is built per model with the text's color and padding, ready for the
        /// navigator to insert.
        /// </summary>
        private static Glyph CreateElipsis(ScaledFontDescriptor font, Color color, float glphyPadding)
        {
            const char letter = '…';
            return new Glyph(letter, font[letter], color, glphyPadding);
        }
        
        /// <summary>
        /// Only these three language codes get special break rules; any other value falls back to
        /// breaking after non-glyphs.
        /// </summary>
        private static IBreakableTextDetector GetBreakableTextDetector()
        {
            if(Data.Settings.Profile.Language == "zhcn")
            {
                return BreakableTextDetector.CreateForChineseSimplified();
            }
            if(Data.Settings.Profile.Language == "zhtw")
            {
                return BreakableTextDetector.CreateForChineseTraditional();
            }
            if(Data.Settings.Profile.Language == "ja")
            {
                return BreakableTextDetector.CreateForJapanese();
            }
            return new BreakableTextDetector_Standard();
        }

        public TextModel(string input, ScaledFontDescriptor font, Color color, float glphyPadding)
        {
            this.font = font;
            chars = new LinkedList<ICharacter>();
            Height = font.LineHeight;

            for (int i = 0; i < input.Length; i++)
            {
                char letter = input[i];
                if (letter == '\n')
                {
                    chars.AddLast(new NewLine(font.Padding, font.ParagraphSpacing));
                    // Example: "a\nb" with LineHeight 20 and ParagraphSpacing 10 gives Height 30.
                    Height += chars.Last.Value.Height;
                }
                else if (letter == ' ')
                {
                    chars.AddLast(new Space(font[' '], glphyPadding));
                }
                else
                {
                    // Tabs, carriage returns and any other char also land here as glyphs.
                    chars.AddLast(new Glyph(letter, font[letter], color, glphyPadding));
                }
            }

            Ellipsis = CreateElipsis(font, color, glphyPadding);

            // The navigator is created last so it starts on the first node of the filled list; for
            // empty input it starts past the end.
            Navigator = new TextNavigator(this, GetBreakableTextDetector());
        }

        public Glyph Ellipsis { get; private set; }

        public int GlyphCount
        {
            get
            {
                int count = 0;
                for (var cur = chars.First; cur != null; cur = cur.Next)
                {
                    if (cur.Value is Glyph)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        public float Height { get; private set; }

        public IList<Line> Lines
        {
            get
            {
                // Rebuilt on every read from the current list, so wraps, culls and ellipses show
                // up. Example: "ab cd\nef" yields [ab, cd] then [ef], neither marked as wrapped.
                var cur = chars.First;
                var lines = new List<Line>();
                var words = new List<Word>();
                var glyphs = new List<Glyph>();
                while (cur != null)
                {
                    if(cur.Value is Glyph)
                    {
                        glyphs.Add((Glyph)cur.Value);
                    }
                    else if(cur.Value is Space)
                    {
                        // A Space closes the word even when it is empty, so two spaces in a row
                        // add an empty Word.
                        words.Add(new Word(glyphs));
                        glyphs = new List<Glyph>();
                    }
                    else // collect our current word and put it into a line
                    {
                        if(glyphs.Count > 0)
                        {
                            words.Add(new Word(glyphs));
                        }

                        Line line;
                        if(cur.Value is LineWrap)
                        {
                            line = new Line(words, true);
                        }
                        else
                        {
                            line = new Line(words, false);
                        }
                        lines.Add(line);
                        // and make a new word
                        glyphs = new List<Glyph>();
                        words = new List<Word>();
                    }
                    cur = cur.Next;
                }
                if(glyphs.Count > 0)
                {
                    words.Add(new Word(glyphs));
                }
                // Text ending in a newline adds no trailing empty line, since no words are
                // pending.
                if(words.Count > 0)
                {
                    lines.Add(new Line(words, false));
                }
                return lines;
            }
        }

        public TextNavigator Navigator { get; private set; }

        public void Remove(Glyph glyph)
        {
            // LinkedList.Remove takes the first node whose value equals glyph. Default struct
            // equality compares the Vertices, Uvs and Colors references, so only copies of the
            // same constructed glyph match.
            chars.Remove(glyph);
        }

        public void Rescale(float scale)
        {
            // Scales glyph vertices only, since other characters have none, and leaves the
            // navigator past the end; the font itself is unchanged.
            Navigator.GotoFirstGlyph();

            while (!Navigator.AtEnd)
            {
                Navigator.Glyph.ScaleBy(scale);
                Navigator.MoveNextGlyph();
            }

            Height *= scale;
        }

        private void InsertLineWrap(LinkedListNode<ICharacter> cur)
        {
            // The wrap goes before cur, so cur begins the new line, and Height grows by one line
            // height; cur must be a node of this list.
            float height = font.LineHeight;

            chars.AddBefore(cur, new LineWrap(height));

            Height += height;
        }

        /// <summary>
        /// A cursor over the model's character list where null means past the end; the restore
        /// point is a plain node reference.
        /// </summary>
        public class TextNavigator
        {
            private readonly IBreakableTextDetector breakableTextDetector;
            private readonly TextModel textModel;
            private LinkedListNode<ICharacter> cur;
            private LinkedListNode<ICharacter> restorePoint;

            public TextNavigator(TextModel textModel, IBreakableTextDetector breakableTextDetector)
            {
                this.textModel = textModel;
                this.breakableTextDetector = breakableTextDetector;
                cur = textModel.chars.First;
            }

            public bool AtEnd
            {
                get { return cur == null; }
            }

            public bool AtRestorePoint
            {
                get { return cur == restorePoint; }
            }

            public bool AtStartOfLine
            {
                // False past the end; true on the first node or right after a NewLine or LineWrap.
                get
                {
                    if (cur == null)
                    {
                        return false;
                    }

                    if (cur.Previous == null)
                    {
                        return true;
                    }

                    ICharacter prev = cur.Previous.Value;
                    if (prev is NewLine || prev is LineWrap)
                    {
                        return true;
                    }

                    return false;
                }
            }

            public bool AtStartOfText
            {
                get { return textModel.chars.First == cur; }
            }

            public ICharacter Character
            {
                get { return cur == null ? null : cur.Value; }
            }

            public Glyph Glyph
            {
                // Assumes the cursor is on a Glyph; any other character fails the cast, and past
                // the end fails the dereference.
                get { return (Glyph) cur.Value; }
            }

            public bool IsBreakable
            {
                get { return breakableTextDetector.IsBreakable(cur); }
            }

            public ICharacter NextCharacter
            {
                get
                {
                    if (cur == null || cur.Next == null)
                    {
                        return null;
                    }

                    return cur.Next.Value;
                }
            }

            public void CullFromHere()
            {
                // Removes cur and everything after it, then leaves cur on the previous node, or
                // null if the whole list went. Example: at 'b' in "abc", 'b' and 'c' go and cur
                // sits on 'a'. Past the end nothing is removed.
                LinkedListNode<ICharacter> node = cur;
                if (cur == textModel.chars.First)
                {
                    cur = null;
                }
                else if (cur != null)
                {
                    cur = cur.Previous;
                }
                while (node != null)
                {
                    LinkedListNode<ICharacter> nextNode = node.Next;
                    textModel.chars.Remove(node);
                    node = nextNode;
                }
            }

            public void GoBackToLastBreakablePoint()
            {
                // Walks back until the detector accepts cur or the first node is reached; cur must
                // not be null on entry.
                while (!AtStartOfText && !IsBreakable)
                {
                    cur = cur.Previous;
                }
            }

            public void GotoFirstGlyph()
            {
                cur = textModel.chars.First;
                if (Character == null)
                {
                    return;
                }
                if (Character is Glyph)
                {
                    return;
                }

                MoveNextGlyph();
            }

            public void GotoStart()
            {
                cur = textModel.chars.First;
            }

            public void InsertEllipsis()
            {
                // After a cull that emptied the list or reached the front, cur is null and the
                // ellipsis goes first; otherwise it goes after cur. Either way cur moves onto it.
                if(cur == null)
                {
                    cur = textModel.chars.AddFirst(textModel.Ellipsis);
                }
                else
                {
                    cur = textModel.chars.AddAfter(cur, textModel.Ellipsis);
                }
            }

            public void InsertLineWrap()
            {
                textModel.InsertLineWrap(cur);
            }

            [UsedImplicitly]
            public void Log()
            {
            }

            public void MoveNext()
            {
                cur = cur.Next;
            }

            public void MoveNextGlyph()
            {
                // Steps at least once, then skips non-glyphs; stops past the end if no glyph
                // follows.
                MoveNext();

                while (!AtEnd && !(Character is Glyph))
                {
                    MoveNext();
                }
            }

            [PublicAPI]
            public void MoveNextLine()
            {
                // Stops on the next NewLine node itself, not after it; LineWrap nodes are passed
                // over.
                MoveNext();
                while (cur != null && !(cur.Value is NewLine))
                {
                    MoveNext();
                }
            }

            public void MovePreviousGlyph()
            {
                // Ends at null when no glyph lies before cur; cur must not be null on entry.
                cur = cur.Previous;
                while (cur != null && !(Character is Glyph))
                {
                    cur = cur.Previous;
                }
            }

            public void RestorePosition()
            {
                cur = restorePoint;
            }

            public void SavePosition()
            {
                restorePoint = cur;
            }
        }
    }
}
