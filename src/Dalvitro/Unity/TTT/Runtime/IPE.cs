/*
 * Mutable state made of a flag (get_CB/set_CB) and a ushort counter (get_DB/set_DB), read and
 * written by JPE and its subclasses through their AB field.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IPE
    {
        private bool AB;
        private ushort BB;

        public bool get_CB()
        {
            return AB;
        }

        public void set_CB(bool a)
        {
            AB = a;
        }

        public ushort get_DB()
        {
            return BB;
        }

        public void set_DB(ushort a)
        {
            BB = a;
        }
    }
}
