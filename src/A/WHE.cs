/*
 * Nine parameterless void operations, RD through ZD, none returning values.
 */
namespace A {
  public interface WHE {
    void RD();

    void SD();

    void TD();

    void UD();

    void VD();

    void WD();

    void XD();

    void YD();

    void ZD();
  }
}
