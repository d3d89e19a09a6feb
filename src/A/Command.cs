/*
 * Defines message classes that derive from KEE, each returning its own byte code from RD; most
 * also give a constant for GE. Classes with a payload pair a constructor that parses a byte array
 * with a TD override that writes the same fields through the NME builder chain. The order of
 * reading and writing must match for a message to survive a round trip. Classes without a payload
 * override only RD and GE.
 */
using Dalvitro.Unity.TTT.Runtime;
namespace A
{
  using System;

  public sealed class EmptyCommand : KEE, RKE
  {
    public override Byte RD
    {
      get
      {
        // No two classes in this file return the same RD value, so a new class should take a value
        // not listed here.
        return 12;
      }
    }

    protected override Int32? GE
    {
      get
      {
        return 3000;
      }
    }
  }

  public sealed class PauseCommand : KEE, RKE
  {
    public override Byte RD
    {
      get
      {
        return 30;
      }
    }

    protected override Int32? GE
    {
      get
      {
        return 4000;
      }
    }
  }

  public sealed class ReturnToLobbyCommand : KEE, RKE
  {
    public override Byte RD
    {
      get
      {
        return 29;
      }
    }

    protected override Int32? GE
    {
      get
      {
        return 3000;
      }
    }
  }

  /// <summary>
  /// FrameCommand carries one NAB value, either passed in directly or parsed from the first byte of
  /// a payload.
  /// </summary>
  public sealed class FrameCommand : KEE, RKE
  {
    private NAB frame;

    /// <summary>Initializes a new object.</summary>
    /// <param name="frame">The frame.</param>
    public FrameCommand(NAB frame)
    {
      this.Frame = frame;
    }

    /// <summary>Initializes a new object.</summary>
    /// <param name="data">A sequence of bytes to be parsed.</param>
    public FrameCommand(Byte[] data)
    {
      // Only data[0] is read: an empty array throws IndexOutOfRangeException, any extra bytes are
      // ignored, and every byte value is cast straight to NAB.
      this.Frame = (NAB) data[0];
    }

    public override Byte RD
    {
      get
      {
        return 18;
      }
    }

    protected override Int32? GE
    {
      get
      {
        return 4000;
      }
    }

    public NAB Frame
    {
      get
      {
        return this.frame;
      }
      private set
      {
        this.frame = value;
      }
    }

    protected override Byte[] TD()
    {
      // The payload is the single byte that the array constructor reads back from index 0.
      return NME.MME.EB(NME.AB((Byte) this.Frame));
    }
  }

  public sealed class ResumeCommand : KEE, RKE
  {
    public override Byte RD
    {
      get
      {
        return 11;
      }
    }

    protected override Int32? GE
    {
      get
      {
        return 3000;
      }
    }
  }

  /// <summary>
  /// OvertimeNotice, like EndTurnCancellation and HandshakeRequest, derives from KEE without also
  /// implementing RKE.
  /// </summary>
  public sealed class OvertimeNotice : KEE
  {
    public override Byte RD
    {
      get
      {
        return 22;
      }
    }

    protected override Int32? GE
    {
      get
      {
        return 500;
      }
    }
  }

  /// <summary>
  /// ObjectCommand carries five bytes and, unlike the other classes here, also implements QJE.
  /// </summary>
  public sealed class ObjectCommand : KEE, RKE, QJE
  {
    private Byte flavor;
    private Byte index;
    private Byte objectCoordinate;
    private Byte objectFlavor;
    private Byte coordinate;

    /// <summary>Initializes a new object.</summary>
    public ObjectCommand(Byte coordinate, Byte flavor, Byte index, Byte objectCoordinate, Byte objectFlavor)
    {
      this.Coordinate = coordinate;
      this.JE = flavor;
      this.KE = index;
      this.LE = objectCoordinate;
      this.ME = objectFlavor;
    }

    /// <summary>Initializes a new object.</summary>
    /// <param name="data">A sequence of bytes to be parsed.</param>
    public ObjectCommand(Byte[] data)
    {
      // Fields are read in the order TD writes them: Coordinate, JE, KE, LE, ME. A short array
      // fails at whichever read runs past its end.
      var reader = new NLE(data);

      this.Coordinate = reader.EB();
      this.JE = reader.EB();
      this.KE = reader.EB();
      this.LE = reader.EB();
      this.ME = reader.EB();
    }

    public override Byte RD
    {
      get
      {
        return 20;
      }
    }

    public Byte JE
    {
      get
      {
        return this.flavor;
      }

      private set
      {
        this.flavor = value;
      }
    }

    public Byte KE
    {
      get
      {
        return this.index;
      }

      private set
      {
        this.index = value;
      }
    }

    public Byte LE
    {
      get
      {
        return this.objectCoordinate;
      }

      private set
      {
        this.objectCoordinate = value;
      }
    }

    public Byte ME
    {
      get
      {
        return this.objectFlavor;
      }

      private set
      {
        this.objectFlavor = value;
      }
    }

    protected override Int32? GE
    {
      get
      {
        return 1000;
      }
    }

    public Byte Coordinate
    {
      get
      {
        return this.coordinate;
      }

      private set
      {
        this.coordinate = value;
      }
    }

    protected override Byte[] TD()
    {
      return NME.MME.EB(NME.AB(this.Coordinate).CB(this.JE).CB(this.KE).CB(this.LE).CB(this.ME));
    }
  }

  public sealed class HandshakeRequest : KEE
  {
    private AKE sender;
    private WLE player;
    private Version version;

    /// <summary>Initializes a new object.</summary>
    /// <param name="player">The player the request originates from.</param>
    /// <param name="version">The game version.</param>
    public HandshakeRequest(WLE player, Version version)
    {
      this.Player = player;
      this.GameVersion = version;
      // A request built locally gets a new AKE as its Sender, while the parsed form reads Sender
      // from the payload.
      this.Sender = new AKE();
    }

    /// <summary>Initializes a new object.</summary>
    /// <param name="data">A sequence of bytes to be parsed.</param>
    public HandshakeRequest(Byte[] data)
    {
      var reader = new NLE(data);
      this.Sender = new AKE(reader);
      this.Player = new WLE(reader);

      // Sender and Player have already been read at this point. Only the version text is guarded:
      // if it cannot be parsed, the error goes to LHB.CB and GameVersion falls back to new
      // Version(), which is 0.0, so the request is still built.
      try
      {
        this.GameVersion = new Version(reader.LB());
      }
      catch (Exception error)
      {
        LHB.CB(error);
        this.GameVersion = new Version();
      }
    }

    public override Byte RD
    {
      get
      {
        return 1;
      }
    }

    public AKE Sender
    {
      get
      {
        return this.sender;
      }

      private set
      {
        this.sender = value;
      }
    }

    public WLE Player
    {
      get
      {
        return this.player;
      }

      private set
      {
        this.player = value;
      }
    }

    /// <summary>Gets or sets the game version.</summary>
    public Version GameVersion
    {
      get
      {
        return this.version;
      }

      private set
      {
        this.version = value;
      }
    }

    protected override Byte[] TD()
    {
      // GameVersion is written as its ToString text, which the array constructor parses back with
      // new Version(string).
      return NME.MME.EB(NME.AB(this.Sender).CB(this.Player).CB(this.GameVersion.ToString()));
    }

    protected override Int32? FE
    {
      get
      {
        // HandshakeRequest overrides FE with 0 and is the only class here that leaves GE to the
        // base class.
        return 0;
      }
    }
  }

  public sealed class EndTurnRequest : KEE, RKE
  {
    public override Byte RD
    {
      get
      {
        return 24;
      }
    }

    protected override Int32? GE
    {
      get
      {
        return 1500;
      }
    }
  }

  public sealed class EndTurnCancellation : KEE
  {
    public override Byte RD
    {
      get
      {
        return 23;
      }
    }

    protected override Int32? GE
    {
      get
      {
        return 500;
      }
    }
  }
}
