/*
 * Read-only contract exposing an MDD, two booleans and two YW values.
 */
using A;
using Dalvitro.Unity.TTT.Runtime;

namespace A {
  public interface FFE {
    MDD MN { get; }
    bool NN { get; }
    bool ON { get; }
    YW PN { get; }
    YW QN { get; }
  }
}
