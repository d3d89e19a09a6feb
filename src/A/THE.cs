/*
 * Declares interfaces only. They cover a contract taking QLE entries, timestamps and a ushort, two
 * disposable contracts with parameterless steps, a ZCB range producer, and an overloaded value
 * writer returning NME.MME. Three larger contracts mix QG state, callbacks and Vector3 positions.
 */
using A;
using Dalvitro.Unity.TTT.Runtime;

namespace A {
  public interface THE {
    void LB();

    /// <summary>
    /// Takes a sent and a received DateTime and yields a float; the signature fixes no time unit.
    /// </summary>
    float MB(System.DateTime sentTime, System.DateTime receivedTime);

    void NB(ushort sequence);

    void OB(QLE entry);

    void PB(QLE entry);

    void QB();

    void RB();

    void SB(QLE entry, float time);

    void TB(QLE entry);
  }

  public interface RIE : System.IDisposable {
    void FB();
  }

  public interface OCE : System.IDisposable {
    void EB();
    void FB();
    void GB();
  }

  public interface RCE {
    float BB { get; }

    ZCB CB(float from, float to);
  }

  public interface KME {
    /// <summary>
    /// Every overload returns NME.MME instead of void, and only DB yields the byte array.
    /// </summary>
    NME.MME CB(bool value);
    NME.MME CB(byte value);
    NME.MME CB(byte[] value);
    NME.MME CB(TY value);
    NME.MME CB(uint value);
    NME.MME CB(float value);
    NME.MME CB(QG value);
    NME.MME CB(short value);
    NME.MME CB(string value);
    NME.MME CB(ushort value);
    NME.MME CB(UnityEngine.Vector3 value);
    NME.MME CB(UnityEngine.Vector3 value, byte precision);

    byte[] DB();
  }

  public interface XCE : System.IDisposable {
    float BN { get; }

    void CN(int count);

    void SM(System.Action callback);

    void DN();

    void WK();

    void RJ();
  }

  public interface KDE {
    bool KB { get; }

    ZCB LB { get; }

    /// <summary>
    /// MB and RB have setters only, so their values cannot be read back through KDE. RB accepts a
    /// nullable QG, so null is a valid argument.
    /// </summary>
    bool MB { set; }

    byte NB { get; }

    QG OB { get; }

    QG PB { get; }

    QG QB { get; }

    QG? RB { set; }

    byte SB { get; }

    bool TB { get; }

    void UB();

    void VB();

    void WB();

    ZCB XB(float from, float to);

    void YB(byte index, System.Action callback = null);

    void ZB(System.Action callback = null);

    void AC();

    void BC();

    void CC(UnityEngine.Vector3 position);
  }

  public interface LCE : System.IDisposable {
    ZCB MM { get; }

    bool NM { get; }

    UnityEngine.Vector3 OM { get; }

    void PM();

    void QM();

    void RM();

    void SM();

    ZCB TM(float from, float to);

    ZCB TM(QG value);

    void UM(byte index, System.Action callback);

    void VM(System.Action callback);

    void WM(QG value);
  }

  public interface QJE {
    byte JE { get; }

    byte KE { get; }

    byte LE { get; }

    byte ME { get; }
  }
}
