/*
 * Keeps a Hashtable of names it has seen. AlreadyEntered returns true for a repeated name, and
 * records a new name while returning false.
 */
using System.Collections;

namespace Dalvitro.Unity.TTT.DTO
{
    public class EntryGuard
    {
        private readonly Hashtable hashtable;

        public EntryGuard()
        {
            hashtable = new Hashtable();
        }

        public bool AlreadyEntered(string name)
        {
            if (hashtable.ContainsKey(name)) return true;

            hashtable.Add(name, null);
            return false;
        }
    }
}
