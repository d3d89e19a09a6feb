namespace Dalvitro.Unity.TTT.Runtime
{
  using System;

  /// <summary>
  /// A service registration: the service type and its instance.
  /// </summary>
  public struct AGB : LD
  {
    /// <summary>
    /// The instance.
    /// </summary>
    private object value;

    /// <summary>
    /// The type.
    /// </summary>
    private Type type;

    /// <summary>
    /// Initializes a new instance of the <see cref="AGB"/> struct.
    /// </summary>
    /// <param name="type">
    /// The type.
    /// </param>
    /// <param name="instance">
    /// The instance.
    /// </param>
    public AGB(Type type, object instance)
      : this()
    {
      // Both fields are set through the private setters after the chained this() zeroes the
      // struct.
      this.DB = type;
      this.CB = instance;
    }

    /// <summary>
    /// Gets the instance.
    /// </summary>
    public object CB
    {
      get
      {
        return this.value;
      }

      private set
      {
        this.value = value;
      }
    }

    /// <summary>
    /// Gets the type.
    /// </summary>
    public Type DB
    {
      get
      {
        return this.type;
      }

      private set
      {
        this.type = value;
      }
    }
  }
}
