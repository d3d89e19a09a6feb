/*
 * Contracts for the network layer: dispatch of a message to a subscriber, creation of HNE from two
 * endpoints, further interfaces, and a six-value enum numbered 0 to 5.
 */
using A;
namespace A {
  /// <summary>
  /// Dispatches an incoming message to a subscribed callback.
  /// </summary>
  public interface PLE {
    /// <summary>
    /// HNE calls this once for each stored subscriber, newest first, and passes the callback
    /// untyped as object.
    /// </summary>
    void AB(Dalvitro.Unity.TTT.Runtime.WJF message, object callback);
  }

  /// <summary>
  /// Creates network instances.
  /// </summary>
  public interface IVE
  {
		/// <summary>
		/// KNE builds a new transport, serializer and dispatcher on each call.
		/// </summary>
		HNE BB( System.Net.IPEndPoint serverEndpoint, System.Net.IPEndPoint localEndpoint );
  }

  public interface AHE {
    Dalvitro.Unity.TTT.Runtime.JBB HB { get; }
    bool IB { get; }
    int JB { get; }
    uint KB { get; }
    void LB();
    void MB(WGE target);
  }

  public interface IJE {
    void LB();

    void MB(ushort value);

    void NB(QLE entry);

    void OB(QLE entry);

    void PB();

    void QB();

    void RB(QLE entry);

    void SB(QLE entry);
  }

  public interface KJE : Dalvitro.Unity.TTT.Runtime.XGD, System.IDisposable {
		event System.Action TE;

		event System.Action<byte> UE;

    void VE();

    void WE(UnityEngine.Vector3 position);
  }

  public enum HEE {
    AB = 0,
    BB = 1,
    CB = 2,
    DB = 3,
    EB = 4,
    FB = 5,
  }
}
