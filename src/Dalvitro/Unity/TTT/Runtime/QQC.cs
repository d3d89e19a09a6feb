/*
 * Records strings, so BB returns false the first time it sees a key and true afterwards.
 */
using System.Collections;

namespace Dalvitro.Unity.TTT.Runtime {

  public sealed class QQC {

    readonly Hashtable seen;

    public QQC() {
      this.seen = new Hashtable();
    }

    public bool BB( string key ) {
      if ( this.seen.ContainsKey( key ) ) return true;
      this.seen.Add( key, null );
      return false;
    }

  }
}
