/*
 * A disposable XGD extension adding five parameterless void operations.
 */
using A;
using Dalvitro.Unity.TTT.Runtime;
namespace A {
  public interface YHE : XGD, System.IDisposable {
    void DE();

    void EE();

    void FE();

    void GE();

    void HE();
  }
}
