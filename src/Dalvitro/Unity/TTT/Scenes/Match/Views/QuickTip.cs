/*
 * Holds a tip's text and font size, both fixed at construction. Equality and the hash code use
 * only the text, so two tips that differ only in font size count as equal and collide in a set.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Views
{
  public class QuickTip
  {
    public QuickTip(int fontSize, string text)
    {
      FontSize = fontSize;
      Text = text;
    }

    public int FontSize { get; private set; }
    public string Text { get; private set; }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      if (ReferenceEquals(this, obj))
        return true;

      if (obj.GetType() != GetType())
        return false;

      return Equals((QuickTip)obj);
    }

    public override int GetHashCode()
    {
      return Text == null ? 0 : Text.GetHashCode();
    }

    /// <summary>
    /// Expects a non-null other of this exact type, which the object override checks before it
    /// calls this.
    /// </summary>
    protected bool Equals(QuickTip other)
    {
      return string.Equals(Text, other.Text);
    }
  }
}
