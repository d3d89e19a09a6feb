/*
 * Read-only details of one event: an id, a title, a current DNB entry and two DNB collections. PWE
 * reads them to pick the event picture, show the title and fill its condition list.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class QWE {
        /// <summary>
        /// Stores the collection references as given, so later changes to those collections show
        /// through.
        /// </summary>
        public QWE(DNB i_Current, ICollection<DNB> i_First, ICollection<DNB> i_Second, int i_EventId, string i_Title) {
            this.JB = i_Current;
            this.HB = i_First;
            this.IB = i_Second;
            this.FB = i_EventId;
            this.GB = i_Title;
        }

        public int FB { get; private set; }

        public string GB { get; private set; }

        public ICollection<DNB> HB { get; private set; }

        public ICollection<DNB> IB { get; private set; }

        public DNB JB { get; private set; }
    }
}
