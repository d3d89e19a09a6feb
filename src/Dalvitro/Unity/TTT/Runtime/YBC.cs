/*
 * A sealed type that adds no members to TBC and implements JL.
 */
using CatlikeCoding.TextBox;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YBC : TBC, JL
    {}
}
