/*
 * Holds the data the matchmaking card shows: a title and subtitle taken from a ZRE, three fonts
 * built once, and a list of player entries that OB rebuilds from a JHE array. Each SBF entry keeps
 * a player's id and name, a font picked by SelectFont from the name, and a position derived from
 * its index. RBF reads all of this through the getters, and Dispose passes the three fonts to
 * PM.AB.
 */
namespace A
{
    using System;
    using System.Collections.Generic;
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;

    public sealed class TBF : IDisposable
    {
        private readonly XD largeFont;

        private readonly XD mediumFont;

        private readonly XD smallFont;

        private readonly string title;

        /// <summary>
        /// Length of the array given to the previous OB call, kept so the next call can detect
        /// growth.
        /// </summary>
        private int playerCount;

        private bool hasNewPlayers;

        private IList<TBF.SBF> players;

        private string subtitle;

        private string currentTitle;

        public TBF(ZRE a)
        {
            this.largeFont = XQ.AO.JB(35, 0.3f, Color.black).RB();
            this.mediumFont = XQ.AO.JB(25, 0.3f, Color.black).RB();
            this.smallFont = XQ.AO.JB(20, 0.3f, Color.black).RB();
            this.set_LB(new List<TBF.SBF>());
            this.title = a.AB.LB;
            this.set_MB(a.BB.LB);
        }

        /// <summary>
        /// Leaves the fonts, players and strings null, so OB and SelectFont need an instance made
        /// with the ZRE constructor.
        /// </summary>
        public TBF()
        {
        }
        
		[System.Runtime.CompilerServices.CompilerGenerated]
        public bool get_KB() => this.hasNewPlayers;

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_KB(bool a)
        {
            this.hasNewPlayers = a;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public IList<TBF.SBF> get_LB() => this.players;

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_LB(IList<TBF.SBF> a)
        {
            this.players = a;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public string get_MB()
        {
            return this.subtitle;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_MB(string a)
        {
            this.subtitle = a;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public string get_NB() => this.currentTitle;

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_NB(string a)
        {
            this.currentTitle = a;
        }
        
        public void Dispose()
        {
            PM.AB(this.largeFont);
            PM.AB(this.mediumFont);
            PM.AB(this.smallFont);
        }

        public void OB(JHE[] a)
        {
            this.get_LB().Clear();
            // Compares against the previous array length before it is overwritten: going from 2 to
            // 3 players sets the flag, while 3 to 3 or 3 to 2 clears it.
            this.set_KB(this.playerCount < a.Length);
            this.playerCount = a.Length;
            // The title shows only while at least one player is present; an empty array makes it
            // empty.
            this.set_NB((this.playerCount > 0) ? this.title : string.Empty);
            // Entries take their array index, which SBF turns into the position, so the first
            // entry always sits at offset 0.
            for (int i = 0; i < GK.CB(a.Length, 3); i++)
            {
                JHE entry = a[i];
                this.get_LB().Add(new TBF.SBF(this, i, entry.HB, entry.JB));
            }
        }

        /// <summary>
        /// Tries the fonts from large to small and returns the first whose WB value for the name is
        /// within the limit converted from 200. The small font is returned without checking, and a
        /// name JK.CB accepts gets the large font without any check.
        /// </summary>
        private XD SelectFont(string a)
        {
            if (JK.CB(a))
            {
                return this.largeFont;
            }
            VG vG = VG.BB(200f);
            int num = this.largeFont.WB(a);
            if (num <= (float)VG.BB(vG))
            {
                return this.largeFont;
            }
            num = this.mediumFont.WB(a);
            if (num <= (float)VG.BB(vG))
            {
                return this.mediumFont;
            }
            return this.smallFont;
        }

        public sealed class SBF
        {
            private XD font;

            private string id;

            private QG position;

            private string name;

            public SBF(TBF a, int b, string c, string d)
            {
                this.set_FB(c);
                this.set_HB(d);
                // SelectFont reads the owner's fonts, so the owner must have been built with the
                // ZRE constructor.
                this.set_EB(a.SelectFont(d));
                // Index times 81 gives the second coordinate: 0, 81 and 162 for the first three
                // entries.
                this.set_GB(UG.CB(new UG(0f, (float)(b * 81))));
            }
            
			[System.Runtime.CompilerServices.CompilerGenerated]
            public XD get_EB() => this.font;

			[System.Runtime.CompilerServices.CompilerGenerated]
            private void set_EB(XD a)
            {
                this.font = a;
            }

			[System.Runtime.CompilerServices.CompilerGenerated]
            public string get_FB()
            {
                return this.id;
            }

			[System.Runtime.CompilerServices.CompilerGenerated]
            private void set_FB(string a)
            {
                this.id = a;
            }

			[System.Runtime.CompilerServices.CompilerGenerated]
            public QG get_GB() => this.position;

			[System.Runtime.CompilerServices.CompilerGenerated]
            private void set_GB(QG a)
            {
                this.position = a;
            }

			[System.Runtime.CompilerServices.CompilerGenerated]
            public string get_HB()
            {
                return this.name;
            }

			[System.Runtime.CompilerServices.CompilerGenerated]
            private void set_HB(string a)
            {
                this.name = a;
            }
        }
    }
}
