/*
 * Builds a fixed list of id and name entries in the constructor and answers lookups against it.
 * The indexer, CB and DB each scan the list in insertion order, so the first entry with a matching
 * id wins. The indexer, and DB through Lookup, return the first list entry (id 0) for any id that
 * is not present. CB only reports whether an id is present. The list is filled once in the
 * constructor and is not changed afterwards.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class GAB : FAB {
        #region Constructors

        public GAB() {
            countries = new List<HAB>();

            // This has to stay the first Add call, because the indexer returns countries[0] when
            // no id matches; moving it would change the fallback entry.
            Add(0, "Table Tennis");
            Add(11, "Argentina");
            Add(14, "Australia");
            Add(15, "Austria");
            Add(21, "Belarus");
            Add(22, "Belgium");
            Add(32, "Brazil");
            Add(40, "Canada");
            Add(45, "Chile");
            Add(46, "China");
            Add(49, "Colombia");
            Add(56, "Croatia");
            Add(60, "Czech Republic");
            Add(61, "Denmark");
            Add(66, "Egypt");
            Add(245, "England");
            Add(75, "Finland");
            Add(76, "France");
            Add(83, "Germany");
            Add(86, "Greece");
            Add(99, "Hong Kong");
            Add(100, "Hungary");
            Add(102, "India");
            Add(103, "Indonesia");
            Add(106, "Ireland");
            Add(108, "Israel");
            Add(109, "Italy");
            Add(111, "Japan");
            Add(119, "Kuwait");
            Add(129, "Luxembourg");
            Add(134, "Malaysia");
            Add(143, "Mexico");
            Add(156, "Netherlands");
            Add(158, "New Zealand");
            Add(165, "Norway");
            Add(172, "Paraguay");
            Add(174, "Philippines");
            Add(176, "Poland");
            Add(177, "Portugal");
            Add(44, "Romania");
            Add(181, "Russia");
            Add(192, "Saudi Arabia");
            Add(246, "Scotland");
            Add(197, "Singapore");
            Add(199, "Slovakia");
            Add(203, "South Africa");
            Add(118, "South Korea");
            Add(206, "Spain");
            Add(212, "Sweden");
            Add(213, "Switzerland");
            Add(215, "Taiwan");
            Add(218, "Thailand");
            Add(225, "Turkey");
            Add(230, "Ukraine");
            Add(231, "United Arab Emirates");
            Add(232, "United Kingdom");
            Add(233, "United States");
            Add(247, "Wales");

            Add(250, "Pirate");
            Add(249, "United Nations of Miletix");
        }

        /// <summary>
        /// Ids are ushort, so every stored id lies between 0 and 65535.
        /// </summary>
        private void Add(ushort id, string name) {
            countries.Add(new HAB(id, name));
        }

        #endregion

        #region Properties

        private List<HAB> countries { get; set; }

        /// <summary>
        /// An int outside the ushort range, such as -1 or 70000, can never equal a stored id, so it
        /// yields the id-0 entry.
        /// </summary>
        public HAB this[int id] {
            get {
                foreach (var country in countries) {
                    if (country.CB == id) {
                        return country;
                    }
                }

                return countries[0];
            }
        }

        #endregion

        #region Methods: Public

        /// <summary>
        /// Use this to tell a real match from the fallback, since the indexer alone cannot
        /// distinguish an unknown id from id 0.
        /// </summary>
        public bool CB(int id) {
            foreach (var country in countries) {
                if (country.CB == id) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Keeps the order and length of ids, duplicates included; an empty argument gives an empty
        /// array, and unknown ids come back as the id-0 entry.
        /// </summary>
        public HAB[] DB(params int[] ids) {
            return ids.Select(Lookup).ToArray();
        }

        #endregion

        #region Methods: Private

        private HAB Lookup(int id) {
            return this[id];
        }

        #endregion
    }
}
