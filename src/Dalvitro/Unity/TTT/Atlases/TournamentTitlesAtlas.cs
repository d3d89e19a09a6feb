/*
 * Exposes tournament title sprites through expression-bodied properties, so each read calls
 * Sprite.CreateScaled again with fixed SX and SY values.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases
{
  public static class TournamentTitlesAtlas
  {
    //  Tournament titles
    public static Sprite One    => Sprite.CreateScaled((SX)  0, (SY)   2, (SX) 30, (SY) 70);
    /// <summary>
    /// TwoA and TwoB are separate sprites whose last two values differ slightly, 72 by 24 against
    /// 74 by 28.
    /// </summary>
    public static Sprite TwoA   => Sprite.CreateScaled((SX)  2, (SY) 146, (SX) 72, (SY) 24);
    public static Sprite TwoB   => Sprite.CreateScaled((SX) 78, (SY) 146, (SX) 74, (SY) 28);
    public static Sprite Final => Sprite.CreateScaled((SX) 182, (SY) 0, (SX) 72, (SY) 140);
    public static Sprite Quarter => Sprite.CreateScaled((SX) 2, (SY) 174, (SX) 234, (SY) 82);
    public static Sprite Round => Sprite.CreateScaled((SX) 2, (SY) 72, (SX) 178, (SY) 74);
    public static Sprite Semi => Sprite.CreateScaled((SX) 34, (SY) 0, (SX) 148, (SY) 72);
  }
}
