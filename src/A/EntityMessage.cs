using System;

namespace A
{
  /// <summary>A message that refers to an entity by its id.</summary>
  public sealed class EntityMessage : KEE
  {
    /// <summary>
    /// The timeout is set only by the first constructor; parsed instances return null for GE.
    /// </summary>
    private readonly Int32? timeout;
    private UInt32 entityId;

    /// <summary>Initializes a new object.</summary>
    /// <param name="entityId">The unique entity id.</param>
    /// <param name="timeout">The optional timeout.</param>
    public EntityMessage(UInt32 entityId, Int32? timeout = null)
    {
      this.timeout = timeout;
      this.EntityId = entityId;
    }

    /// <summary>Initializes a new object.</summary>
    /// <param name="data">A sequence of bytes to be parsed.</param>
    public EntityMessage(Byte[] data)
    {
      var reader = new NLE(data);
      // Only the entity id is read from the data; the timeout is not part of what TD writes.
      this.EntityId = reader.MB();
    }

    public override Byte RD
    {
      get
      {
        // The RD values in these classes differ from one another and from the command codes, and
        // this type code must stay unique.
        return 32;
      }
    }

    /// <summary>Gets or sets the entity's unique id.</summary>
    public UInt32 EntityId
    {
      get
      {
        return this.entityId;
      }

      private set
      {
        this.entityId = value;
      }
    }

    protected override Int32? GE
    {
      get
      {
        return this.timeout;
      }
    }

    protected override Byte[] TD()
    {
      return NME.MME.EB(NME.AB(this.EntityId));
    }
  }
}
