/*
 * Abstract material definition. The constructor derives UC and OC from a tag count and builds
 * seven QPB categories from suffix and prefix pairs. ZC assembles a WYC by seeding a new NPB with
 * ID() and then handing its parts to the subclass hooks in a fixed order. JD, KD and MD each
 * create a fresh YQB and read from it. The namePrefix flag decides which part comes first in every
 * composed name string.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using DefaultNameSpace.Bloodmoney.Runtime;
    using Dalvitro.Unity.TTT.DTO;
    using Lanrimex.Core;

    /// <summary>
    /// A Materia
    /// </summary>
    public abstract class PPB : OPB
    {
        /// <summary>
        /// Holds seven entries in constructor order: name, health, reach, size, dame, aoe and
        /// depth. AD indexes into this array.
        /// </summary>
        private readonly QPB[] categories;

        private readonly string name;

        private readonly bool namePrefix;

        private readonly string namePrefixString;

        private readonly RPB rarity;

        private int daggers;

        public int SC
        {
            get => daggers;
            private set => daggers = value;
        }

        private string name2;

        public string PC
        {
            get => name2;
            private set => name2 = value;
        }

        public int OC
        {
            get => totalWeight;
            private set => totalWeight = value;
        }

        private int totalWeight;

        public int QC
        {
            get => maxCategories;
            private set => maxCategories = value;
        }

        private int maxCategories;

        /// <summary>
        /// With namePrefix set, namePrefixString comes before name; otherwise the two swap places.
        /// Either way they are joined by a single space through a "{0} {1}" pattern.
        /// </summary>
        public string RC
        {
            get
            {
                if (namePrefix)
                {
                    return JK.BB("{0} {1}", namePrefixString, name);
                }
                return JK.BB("{0} {1}", name, namePrefixString);
            }
        }

        public string TC => MaterialInitString(namePrefix, name, namePrefixString);

        public RPB VC => rarity;

        public string WC => name;

        public float UC
        {
            get => tagFactor;
            private set => tagFactor = value;
        }

        public float YC
        {
            get => materialWeight;
            private set => materialWeight = value;
        }

        public float XC
        {
            get => materialSize;
            private set => materialSize = value;
        }

        private float materialSize;
        private float tagFactor;
        private float materialWeight;

        /// <summary>
        /// A new YQB is created on every read, as in JD and KD, so no instance is shared between
        /// calls.
        /// </summary>
        public static int MD
        {
            get => new YQB().AB;
        }

        protected PPB(string nameSuffix, string namePrefixString, int maxCategories, float materialSize, float materialWeight,
            int tags, string healthSuffix, string healthPrefix, string reachSuffix, string reachPrefix, string sizeSuffix, string sizePrefix,
            string dameSuffix, string damePrefix, string aoeSuffix, string aoePrefix, string depthSuffix, string depthPrefix, string extraPrefix, bool namePrefix = false,
            RPB rarity = RPB.AB)
        {
            this.name = nameSuffix;
            this.namePrefixString = namePrefixString;
            this.namePrefix = namePrefix;
            this.rarity = rarity;

            this.PC = extraPrefix;
            this.QC = maxCategories;
            this.SC = tags;
            // Example: 15 tags give UC = 15 / 31 ≈ 0.484. OC then receives 1 + (int)3.39 = 4 with
            // bounds 1 and 8. With 31 tags, UC = 1 and the first argument is 8.
            this.UC = tags / 31f;
            this.OC = GK.EB(1 + (int)(this.UC * 7f), 1, 8);
            this.materialSize = materialSize;
            this.materialWeight = materialWeight;

            // The single namePrefix flag sets the order of every category's short string, not only
            // the name category's. Each QPB also receives the same maxCategories.
            this.categories = new[]
            {
                new QPB(nameSuffix, namePrefixString, maxCategories, MaterialInitString(namePrefix, nameSuffix, namePrefixString)),
                new QPB(healthSuffix, healthPrefix, maxCategories, MaterialInitString(namePrefix, healthSuffix, healthPrefix)),
                new QPB(reachSuffix, reachPrefix, maxCategories, MaterialInitString(namePrefix, reachSuffix, reachPrefix)),
                new QPB(sizeSuffix, sizePrefix, maxCategories, MaterialInitString(namePrefix, sizeSuffix, sizePrefix)),
                new QPB(dameSuffix, damePrefix, maxCategories, MaterialInitString(namePrefix, dameSuffix, damePrefix)),
                new QPB(aoeSuffix, aoePrefix, maxCategories, MaterialInitString(namePrefix, aoeSuffix, aoePrefix)),
                new QPB(depthSuffix, depthPrefix, maxCategories, MaterialInitString(namePrefix, depthSuffix, depthPrefix))
            };
        }

        public static OPB[] JD()
        {
            var prototypeFactory = new YQB();
            return prototypeFactory.CB();
        }

        public static OPB KD(int index)
        {
            var prototypeFactory = new YQB();
            return prototypeFactory[index];
        }

        /// <summary>
        /// Reads only the first character of name, so name must be non-empty. With s true the
        /// result is the prefix, a space, that character and a period. Otherwise it is the
        /// character, a period, a space and the prefix.
        /// </summary>
        static string MaterialInitString(bool s, string name, string pre)
        {
            if (s)
            {
                return JK.BB("{0} {1}.", pre, name[0]);
            }

            return JK.BB("{0}. {1}", name[0], pre);
        }

        public WYC ZC()
        {
            // UB is set from ID() before any hook runs. The hooks then fill the LPB, MPB, KPB, IPB
            // and JPB parts, CD receives the whole builder, and BD runs last, just before XB
            // produces the result.
            NPB b = new NPB();
            
            b.UB = ID();
            
            HD(b.TB);
            GD(b.SB);
            FD(b.RB);
            DD(b.OB);
            ED(b.PB);
            CD(b);
            BD(b.NB);

            return b.XB();
        }

        public QPB AD(int index)
        {
            // An index that GK.BB accepts with bounds 1 and 6 returns that category. Any other
            // index falls back to entry 0, the name category.
            if (GK.BB(index, 1, 6))
            {
                return categories[index];
            }

            return categories[0];
        }

        protected virtual void BD(NPB.APB activeItemBuilder)
        {
            // Fewer than 7 tags add nothing. Example: 7 tags give UC ≈ 0.226, which becomes
            // extraTorque, while minSpinTorque is 0.5 plus twice GK.IB(UC, 2.5).
            if (SC < 7)
            {
                return;
            }

            var minSpinTorque = 0.5f + 2f * GK.IB(UC, 2.5f);
            var extraTorque = UC;
            activeItemBuilder.BB(1, new CHB(extraTorque, minSpinTorque));
        }

        protected abstract void CD(NPB p0);

        protected abstract void DD(NPB.IPB p0);

        protected abstract void ED(NPB.JPB p0);

        protected abstract void FD(NPB.KPB p0);

        protected abstract void GD(NPB.MPB p0);

        protected abstract void HD(NPB.LPB p0);

        protected abstract AFD ID();
    }
}
