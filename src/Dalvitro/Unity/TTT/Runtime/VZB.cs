/*
 * Pairs an int with a UZB kind. Each of the three static factories builds one with the given int
 * as FB and the kind fixed to UZB.AB, UZB.BB or UZB.DB.
 */
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VZB
    {
        int value;
        [CanBeNull] UZB kind;
        
        [Pure] public int FB { get => value; private set => this.value = value; }

        [NotNull] public UZB GB { get => this.kind; private set => this.kind = value; }

        public VZB(
            int a,
            [NotNull] UZB b
        )
        {
            FB = a;
            GB = b;
        }

        [CanBeNull, Pure] public static VZB CB(int a) => new VZB(a, UZB.AB);

        [CanBeNull, Pure] public static VZB DB(int a) => new VZB(a, UZB.BB);

        [CanBeNull, Pure] public static VZB EB(int a) => new VZB(a, UZB.DB);
    }
}
