namespace Dalvitro.Unity.TTT.Widgets
{
  /// <summary>
  /// Character codes of the keyboard keys that carry no printable character.
  /// </summary>
  public static class ASCII
  {
    public const int BS = 8;
    public const int CR = 13;
    public const int SPACE = 32;
  }
}
