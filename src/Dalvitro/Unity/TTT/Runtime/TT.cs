/*
 * Implements ST. AB ignores both arguments and returns a new RT.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TT : ST
    {
        public QT AB(JBB _, ZX __)
        {
            return new RT();
        }
    }
}
