/*
 * Read-only contract with one GEF property, reached through the ForfeitSplash property of CEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface AZE
{
    GEF AB { get; }
}
