/*
 * Pairs a ushort id with an optional EIB entry. When built from an entry, it copies the entry's LB
 * and JB strings into title and subtitle and looks up an icon from MUE by id. The id-only
 * constructor leaves the entry null and the title empty, and the derived getters treat that as the
 * DIB.BB state: get_MB falls back to BB, so get_FB gives 0.25, PB gives MUE.BB and get_OB can be
 * true. Every setter except set_JB is private, so only the entry can change after construction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT.DTO;

    public sealed class OSF
    {
        private OH icon;
        private ushort id;
        private EIB entry;
        private string title;
        private string subtitle;

        /// <summary>
        /// Copies LB and JB out of the entry once, so a later set_JB replaces the entry but leaves
        /// title, subtitle and icon as they were.
        /// </summary>
        public OSF(ushort i, EIB n)
        {
            this.set_IB(i);
            this.set_JB(n);
            this.set_KB(n.LB);
            this.set_NB(n.JB);
            this.set_HB(MUE.AB(this.get_IB()));
        }

        public OSF(ushort i)
        {
            this.set_IB(i);
            this.set_KB(string.Empty);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public float get_FB()
        {
            if (this.get_MB() != EIB.DIB.BB)
            {
                return 1f;
            }
            return 0.25f;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_GB()
        {
            return this.get_JB().HB;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public OH get_HB()
        {
            return this.icon;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_HB(OH i)
        {
            this.icon = i;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public ushort get_IB()
        {
            return this.id;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_IB(ushort i)
        {
            this.id = i;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public EIB get_JB()
        {
            return this.entry;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_JB(EIB i)
        {
            this.entry = i;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_KB()
        {
            return this.title;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_KB(string i)
        {
            this.title = i;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public uint? get_LB()
        {
            return this.get_JB().MB;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public EIB.DIB get_MB()
        {
            // A null entry yields DIB.BB, so instances from the id-only constructor still give
            // get_FB, get_OB and PB a defined state.
            if (this.get_JB() != null)
            {
                return this.get_JB().NB;
            }
            return EIB.DIB.BB;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_NB()
        {
            return this.subtitle;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_NB(string i)
        {
            this.subtitle = i;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool get_OB()
        {
            // True only for id 37 in state BB; either condition alone gives false.
            return this.get_IB() == 37 && this.get_MB() == EIB.DIB.BB;
        }

        public OH PB()
        {
            if (this.get_MB() != EIB.DIB.BB)
            {
                return MUE.CB;
            }
            return MUE.BB;
        }
    }
}
