/*
 * Read-only contract with one GEF property, reached through the TimeOut property of CEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface ASE
{
    GEF AB { get; }
}
