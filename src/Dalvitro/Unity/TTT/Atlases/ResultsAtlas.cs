/*
 * Exposes named sprites for the results atlas, each built by Sprite.CreateScaled from four SX- and
 * SY-typed values. Every read of a property makes a fresh CreateScaled call rather than returning
 * a cached sprite.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases
{
  public static class ResultsAtlas
  {
    public static Sprite Glowstick            { get { return Sprite.CreateScaled((SX) 374, (SY) 154, (SX) 24, (SY) 78); } }
    public static Sprite Player1GamesBoxLosing{ get { return Sprite.CreateScaled((SX) 398, (SY) 172, (SX) 92, (SY) 84); } }
    public static Sprite Player1GamesBoxWinning { get { return Sprite.CreateScaled((SX) 282, (SY) 154, (SX) 92, (SY) 84); } }
    public static Sprite PlayerNameBoxes      { get { return Sprite.CreateScaled((SX) 0, (SY) 0, (SX) 422, (SY) 154); } }
    /// <summary>
    /// The three point circle sprites share the last two values, 86 and 86, and differ only in
    /// their first two.
    /// </summary>
    public static Sprite PointCircleBlank     { get { return Sprite.CreateScaled((SX) 196, (SY) 154, (SX) 86, (SY) 86); } }
    public static Sprite PointCircleLosing    { get { return Sprite.CreateScaled((SX) 422, (SY) 0, (SX) 86, (SY) 86); } }
    public static Sprite PointCircleWinning   { get { return Sprite.CreateScaled((SX) 422, (SY) 86, (SX) 86, (SY) 86); } }
  }
}
