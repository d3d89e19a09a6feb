/*
 * Builds and drives a two-player score overlay. The constructor creates a root node with an inner
 * container and parents every visible part to that container: a background sprite, a name panel
 * mesh, a glow stick, four digit tiles, two name texts and two flag sprites. ReceiveMsg_Turn turns
 * each player's points and games into atlas positions for the digit tiles and places warning
 * sprites. CollapseNames and ExpandNames slide the container and the stick and set the name parts
 * to 0 or 1 under the "Fade" tag, while HighlightPlayer1 and HighlightPlayer2 move the stick
 * between two rows. ScoreGraphic builds an eight-vertex mesh for a number up to two digits, and
 * its two subclasses decide how the number splits into digits and which triangles get reversed
 * when it has one digit.
 */
using System;
using CatlikeCoding.TextBox;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;
using Lanrimex.Unity.Common;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class OverlayScorer : IDisposable
  {

    /// <summary>
    /// Built by TM(...).RB() with flag index 0. Their VB feeds the flag sprites, and their DC swaps
    /// the flag by index in SetNewPlay and UpdateNames.
    /// </summary>
    private readonly SM _namePan1Flag;
    private readonly SM _namePan2Flag;

    /// <summary>
    /// Its X moves between _glowStickHomeX and _glowStickShiftedX. Its Y moves between
    /// _glowStickDownY (player 1's row) and _glowStickUpY (player 2's row).
    /// </summary>
    private readonly YL _glowStick;
    private readonly float _glowStickDownY;
    private readonly float _glowStickUpY;
    private readonly float _glowStickHomeX;
    private readonly float _glowStickShiftedX;

    /// <summary>
    /// Child of _root. Every visible part is parented here, so InnerTranslate and InnerShift move
    /// the whole scoreboard together.
    /// </summary>
    private readonly KI _innerPosClamp;
    private readonly KI _root;
    private readonly YL _namePanBot;
    private readonly YL _p1Digit1;
    private readonly YL _p1Digit2;
    private readonly VD _p1Name;
    private readonly YL _p2Digit1;
    private readonly YL _p2Digit2;
    private readonly VD _p2Name;

    /// <summary>
    /// Stays null until PlaceWarning first gets a non-default NAB for that player, and is reused
    /// after that.
    /// </summary>
    private YL _p1Warning;
    private YL _p2Warning;

    /// <summary>
    /// The order matters: _root must exist before _innerPosClamp, and the flag objects must exist
    /// before the P1Flag and P2Flag sprites, which read their VB.
    /// </summary>
    public OverlayScorer(QD parent)
    {
      // Every X length in this class goes through VG.BB twice, and every Y length through WG.BB
      // twice, before use.
      _glowStickHomeX = (float)VG.BB(VG.BB(122f));
      _glowStickShiftedX = (float)VG.BB(VG.BB(129f));
      _glowStickDownY = (float)WG.BB(WG.BB(1f));
      _glowStickUpY = (float)WG.BB(WG.BB(58f));

      _root = new KI("OverlayScorer", EI.CB(new EI(455f, 140f)), UG.CB(new UG(0f, 8f)), parent, (WJ)null, 0f);
      _innerPosClamp = new KI("Inner", EI.CB(new EI(455f, 140f)), UG.CB(new UG(0f, 0f)), _root, (WJ)null, 0f);
      Material mat = ANC.BB;

      _namePan1Flag = new TM(XQ.BP.AB, XQ.WQ.FP.VC(0), null).RB();
      _namePan2Flag = new TM(XQ.BP.AB, XQ.WQ.FP.VC(0), null).RB();

      // The return value of this call is not kept.
      YL.LR(mat, OR.GB, (WJ)null, "Scores1", UG.CB(new UG(4f, 2f)), default(bool?), 1f,
            _innerPosClamp, 1f, default(YM), 1f);
      _namePanBot = MakeNamePanBot(mat, _innerPosClamp);

      _glowStick = YL.LR(
        mat,
        OR.FB, (WJ)null, "glowstick",
        new QG(_glowStickHomeX, _glowStickDownY),
        default(bool?), 4f, _innerPosClamp, 0f, default(YM), 1f);

      // Each digit tile is 47 by 38. Points tiles sit at x 19 and games tiles at x 81; player 1's
      // row is near y 25 and player 2's near y 81 to 84.
      _p1Digit1 = YL.LR(mat, EI.CB(new EI(47f, 38f)), BM.FB, "p1Points", UG.CB(new UG(19f, 26f)), default(QG?), default(YK?), false, 2f, _innerPosClamp, 0f, default(YM), 1f);
      _p2Digit1 = YL.LR(mat, EI.CB(new EI(47f, 38f)), BM.FB, "p2Points", UG.CB(new UG(19f, 84f)), default(QG?), default(YK?), false, 2f, _innerPosClamp, 0f, default(YM), 1f);

      _p1Digit2 = YL.LR(mat, EI.CB(new EI(47f, 38f)), BM.FB, "p1Games", UG.CB(new UG(81f, 25f)), default(QG?), default(YK?), false, 2f, _innerPosClamp, 0f, default(YM), 1f);
      _p2Digit2 = YL.LR(mat, EI.CB(new EI(47f, 38f)), BM.FB, "p2Games", UG.CB(new UG(81f, 81f)), default(QG?), default(YK?), false, 2f, _innerPosClamp, 0f, default(YM), 1f);

      _p1Name = VD.LR("P1Name", string.Empty, XQ.AO.RC, XJ.EB(""), _innerPosClamp, UG.CB(new UG(150f, 20f)), 4f,
                      (WJ)null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, default(float?), default(CCText.BoundingMode));
      _p2Name = VD.LR("P2Name", string.Empty, XQ.AO.RC, XJ.EB(""), _innerPosClamp, UG.CB(new UG(150f, 76f)), 4f,
                      (WJ)null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, default(float?), default(CCText.BoundingMode));

      // Flags are drawn at scale .45, both at x 378 and in the same rows as the names.
      YL.LR(_namePan1Flag.VB, CR.AB, (WJ)null, "P1Flag", UG.CB(new UG(378f, 24f)), default(bool?), 8f, _innerPosClamp, 1f, default(YM), .45f);
      YL.LR(_namePan2Flag.VB, CR.AB, (WJ)null, "P2Flag", UG.CB(new UG(378f, 80f)), default(bool?), 8f, _innerPosClamp, 1f, default(YM), .45f);

      ZJ.VB(_glowStick, 0f, false);
      JI.OB(_innerPosClamp, default(float?), iTween.EaseType.linear, default(float?), null, iTween.LoopType.none, null);
    }

    /// <summary>
    /// Finds the atlas cell for a points value. Cells are 47 wide: values 0 to 9 sit in the row at
    /// y 479, and 10 and up start again from column 0 in the row at y 436. For example, 3 gives
    /// (142, 479) and 12 gives (95, 436). Both players' tiles use it.
    /// </summary>
    private static UG P1PointsPos(int pts)
    {
      if (pts < 10)
      {
        int x = 1 + (47 * pts);
        int y = 479;
        return new UG(x, y);
      }

      int innerX = 1 + (47 * (pts - 10));
      int innerY = 436;
      return new UG(innerX, innerY);
    }

    /// <summary>
    /// Games cells start at x 283 in the row at y 434, so 2 games gives (377, 434). No upper bound
    /// is applied.
    /// </summary>
    private static UG P1GamesPos(int games)
    {
      int outerX = 283 + (47 * games);
      int outerY = 434;
      return new UG(outerX, outerY);
    }

    /// <summary>
    /// When show is true, a "Fade" call with target 0 runs first; its completion callback moves the
    /// tile and starts a second "Fade" call with target 1. When show is false, the tile moves at
    /// once and is set to 1.
    /// </summary>
    private static void PlaceNumberInPlace(YL tile, UG pos, bool show)
    {
      // Leaves the tile alone when it already shows this cell, so repeated turn messages with an
      // unchanged score don't restart its fade.
      if (tile.JS.Equals(UG.CB(pos)))
      {
        return;
      }

      ZJ.YB(tile, "Fade");

      if (show)
      {
        ZJ.EB(tile, 0f, default(float?), iTween.EaseType.linear, default(float?), true, iTween.LoopType.none, "Fade", 0.5f, null,
              () =>
              {
                // The move happens inside the callback so the cell changes between the two stages.
                // The lambda captures pos.
                tile.JS = UG.CB(pos);
                ZJ.EB(tile, 1f, 0.25f, iTween.EaseType.linear, default(float?), true, iTween.LoopType.none, "Fade", 0.5f, null, null);
              });
        return;
      }

      tile.JS = UG.CB(pos);
      ZJ.VB(tile, 1f, false);
    }

    /// <summary>
    /// Pushes the container to InnerShift's target, moves the stick to the shifted X, and takes the
    /// name panel and both names to 0.
    /// </summary>
    public void CollapseNames(bool animate)
    {
      InnerShift(animate);

      // Every time and delay in this method drops to 0 when animate is false, so the collapsed
      // state applies at once.
      float moveTime = animate ? .5f : 0f;
      JI.QB(
        _glowStick,
        default(float?),
        iTween.EaseType.easeInOutQuad,
        true,
        default(Vector2?),
        moveTime,
        _glowStickShiftedX,
        default(float?),
        null,
        iTween.LoopType.none,
        null,
        null);

      float fadeTime = animate ? .2f : 0f;
      float fadeDelay = animate ? .3f : 0f;
      // The same three parts also take "Fade" calls in ExpandNames, so either method can follow
      // the other.
      ZJ.YB(_namePanBot, "Fade");
      ZJ.YB(_p1Name, "Fade");
      ZJ.YB(_p2Name, "Fade");
      ZJ.EB(_namePanBot, 0f, fadeTime, iTween.EaseType.linear, default(float?), true, iTween.LoopType.none, "Fade", fadeDelay, null, null);
      ZJ.EB(_p1Name, 0f, fadeTime, iTween.EaseType.linear, default(float?), true, iTween.LoopType.none, "Fade", fadeDelay, null, null);
      ZJ.EB(_p2Name, 0f, fadeTime, iTween.EaseType.linear, default(float?), true, iTween.LoopType.none, "Fade", fadeDelay, null, null);
    }

    /// <summary>
    /// Starts a match: zeroes the score, then sets names and flags and slides the container back to
    /// its home X with animation.
    /// </summary>
    public void SetNewPlay(string p1Name, string p2Name, int p1Flag, int p2Flag)
    {
      // The true argument makes each digit tile move through PlaceNumberInPlace's two-stage fade.
      ReceiveMsg_Turn(new YCD(0, 0, 0, 0), NAB.AB, NAB.AB, true);
      _p1Name.PR = p1Name;
      _p2Name.PR = p2Name;
      _namePan1Flag.DC(XQ.WQ.FP.VC(p1Flag));
      _namePan2Flag.DC(XQ.WQ.FP.VC(p2Flag));
      // Clamping must come after the text is set, because it measures the current text and trims
      // it.
      ClampTextToMaxWidth(_p1Name);
      ClampTextToMaxWidth(_p2Name);

      InnerTranslate(true);
    }
    public void UpdateNames(string p1Name, string p2Name, int p1Flag, int p2Flag)
    {
      _p1Name.PR = p1Name;
      _p2Name.PR = p2Name;
      _namePan1Flag.DC(XQ.WQ.FP.VC(p1Flag));
      _namePan2Flag.DC(XQ.WQ.FP.VC(p2Flag));
      ClampTextToMaxWidth(_p1Name);
      ClampTextToMaxWidth(_p2Name);

      // Same as SetNewPlay minus the score reset. It jumps the container without animation and
      // then sets the root's AM to the converted Y of 8, the value also used by
      // HideRestoreOverlayScorer.
      InnerTranslate(false);

      ((SD)_root).AM = (float)WG.BB(WG.BB(8f));
    }

    /// <summary>
    /// Releases the two flag objects through PM.AB, then each node through UJ.AB. Children go
    /// first, and _innerPosClamp and _root go last.
    /// </summary>
    public void Dispose()
    {
      PM.AB(_namePan1Flag);
      PM.AB(_namePan2Flag);

      UJ.AB(_glowStick);
      UJ.AB(_namePanBot);
      UJ.AB(_p1Digit2);
      UJ.AB(_p1Name);
      UJ.AB(_p1Digit1);
      UJ.AB(_p2Digit2);
      UJ.AB(_p2Name);
      UJ.AB(_p2Digit1);
      UJ.AB(_innerPosClamp);
      UJ.AB(_root);
    }

    /// <summary>
    /// Reverses CollapseNames: the container goes back to x 10, the stick goes back to the home X,
    /// and the name parts return to 1 after a 0.3 delay.
    /// </summary>
    public void ExpandNames(bool animate)
    {
      InnerTranslate(animate);

      float moveTime = animate ? 0.5f : 0f;
      JI.QB(_glowStick, default(float?), iTween.EaseType.easeInOutQuad, true, default(Vector2?), moveTime, _glowStickHomeX, default(float?), null, iTween.LoopType.none, null, null);
      float fadeDelay = animate ? .3f : 0f;
      ZJ.YB(_namePanBot, "Fade");
      ZJ.YB(_p1Name, "Fade");
      ZJ.YB(_p2Name, "Fade");
      ZJ.EB(_namePanBot, 1f, default(float?), iTween.EaseType.linear, default(float?), true, iTween.LoopType.none, "Fade", fadeDelay, null, null);
      ZJ.EB(_p1Name, 1f, default(float?), iTween.EaseType.linear, default(float?), true, iTween.LoopType.none, "Fade", fadeDelay, null, null);
      ZJ.EB(_p2Name, 1f, default(float?), iTween.EaseType.linear, default(float?), true, iTween.LoopType.none, "Fade", fadeDelay, null, null);
    }

    /// <summary>
    /// Shares the "HideRestore" tag with the parameterless overload. Runs for 0.5 and passes
    /// onComplete on to JI.PB.
    /// </summary>
    public void HideRestoreOverlayScorer(Action onComplete)
    {
      ZJ.YB(_root, "HideRestore");
      JI.PB(_root, default(float?), iTween.EaseType.linear, 0.5f, "HideRestore", iTween.LoopType.none, onComplete);
    }

    /// <summary>
    /// Player 1's row is at the lower Y value (1), and player 2's is at 58.
    /// </summary>
    public void HighlightPlayer1()
    {
      DoBottomDigitTileTransition(_glowStickDownY);
    }
    public void HighlightPlayer2()
    {
      DoBottomDigitTileTransition(_glowStickUpY);
    }

    public void NoHighlight()
    {
    }

    /// <summary>
    /// Moves the root's Y to the converted 8 over 0.5, leaving X untouched.
    /// </summary>
    public void HideRestoreOverlayScorer()
    {
      ZJ.YB(_root, "HideRestore");
      JI.QB(
        _root,
        default(float?),
        iTween.EaseType.linear,
        true,
        default(Vector2?),
        0.5f,
        default(float?),
        (float)WG.BB(WG.BB(8f)),
        "HideRestore",
        iTween.LoopType.none,
        null,
        null);
    }

    public void ResetNoHighlight()
    {
    }

    /// <summary>
    /// Unlike HighlightPlayer1, this sets the stick's Y directly through KK.BB. It then makes an
    /// untagged call with target 1 and an argument of 0.4.
    /// </summary>
    public void HideResetOverlayScoreP1()
    {
      DoBottomTextTileTransition(_glowStickDownY);
    }
    public void HideResetOverlayScoreP2()
    {
      DoBottomTextTileTransition(_glowStickUpY);
    }

    /// <summary>
    /// The scoreCard's get_CB() feeds player 1's tiles and get_DB() feeds player 2's. Within each,
    /// get_DB() is points and get_CB() is games.
    /// </summary>
    public void ReceiveMsg_Turn(VCD scoreCard, NAB who, NAB who2, bool animate)
    {
      PlaceNumberInPlace(_p1Digit1, P1PointsPos(scoreCard.get_CB().get_DB()), animate);
      PlaceNumberInPlace(_p2Digit1, P1PointsPos(scoreCard.get_DB().get_DB()), animate);

      PlaceNumberInPlace(_p1Digit2, P1GamesPos(scoreCard.get_CB().get_CB()), animate);
      PlaceNumberInPlace(_p2Digit2, P1GamesPos(scoreCard.get_DB().get_CB()), animate);

      // who controls player 1's warning at (-11, 14), and who2 controls player 2's at (-9, 76).
      PlaceWarning("P1WarningCard", who, UG.CB(new UG(-11f, 14f)), ref _p1Warning);
      PlaceWarning("P1WarningCard", who2, UG.CB(new UG(-9f, 76f)), ref _p2Warning);
    }

    /// <summary>
    /// Moves only the stick's Y, easing over 0.4 under the "GlowStickTranslate" tag; X is passed as
    /// null.
    /// </summary>
    private void DoBottomDigitTileTransition(float tileTargetY)
    {
      ZJ.YB(_glowStick, "GlowStickTranslate");
      JI.QB(_glowStick,
        default(float?),
        iTween.EaseType.easeInOutQuad,
        true,
        default(Vector2?),
        0.4f,
        default(float?),
        tileTargetY,
        "GlowStickTranslate",
        iTween.LoopType.none,
        null,
        null);
    }
    private void DoBottomTextTileTransition(float tileTargetY)
    {
      KK.BB(_glowStick, tileTargetY);
      ZJ.EB(_glowStick, 1f, default(float?), iTween.EaseType.linear, default(float?), true, iTween.LoopType.none, null, 0.4f, null, null);
    }
    /// <summary>
    /// The home X of the container is the converted 10. Both callers stop the "InnerTranslate" tag
    /// first, the same tag InnerShift uses.
    /// </summary>
    private void InnerTranslate(bool animate)
    {
      ZJ.YB(_innerPosClamp, "InnerTranslate");
      JI.RB(_innerPosClamp,
        default(float?),
        iTween.EaseType.easeInOutQuad,
        true,
        animate ? 0.5f : 0f,
        (float)VG.BB(VG.BB(10f)),
        "InnerTranslate",
        iTween.LoopType.none,
        null);
    }
    private void InnerShift(bool animate)
    {
      ZJ.YB(_innerPosClamp, "InnerTranslate");
      // The target X is WNF.OB minus the container's current UM.DB plus the converted 295, so it
      // depends on the container's extent at the time of the call.
      float targetX = WNF.OB - _innerPosClamp.UM.DB + (float)VG.BB(VG.BB(295f));
      JI.QB(_innerPosClamp,
        default(float?),
        iTween.EaseType.easeInOutQuad,
        true,
        default(Vector2?),
        animate ? 0.5f : 0f,
        targetX,
        default(float?),
        "InnerTranslate",
        iTween.LoopType.none,
        null,
        null);
    }
    /// <summary>
    /// Applies two thresholds to a name's measured width UM.DB. Above 240 it switches the text's OR
    /// to XQ.AO.QC and raises AM by 4. If it is still above 318, it trims the name to fit 318 minus
    /// 100 and appends "...".
    /// </summary>
    private void ClampTextToMaxWidth(VD namePiece)
    {
      float hard = (float)VG.BB(VG.BB(240f));
      if (namePiece.UM.DB > hard)
      {
        namePiece.OR = (XD)XQ.AO.QC;
        ((SD)namePiece).AM += (float)WG.BB(WG.BB(4f));
      }

      hard = (float)VG.BB(VG.BB(318f));
      if (namePiece.UM.DB <= hard)
      {
        return;
      }

      // The trim target is the converted 318 minus the converted 100. A name measuring 330 loses
      // one character at a time until it measures at or below that target.
      hard -= (float)VG.BB(VG.BB(100f));
      int firstLen = namePiece.PR.Length;
      // UM.DB is read again on each pass, so the loop relies on the width updating as soon as PR
      // is assigned.
      while (namePiece.UM.DB > hard)
      {
        namePiece.PR = namePiece.PR.Substring(0, --firstLen);
      }

      // The ellipsis is appended after trimming, so the final width can go past the trim target by
      // the width of the "...".
      namePiece.PR += "...";
    }
    
    /// <summary>
    /// Builds a 324 by 124 panel out of three horizontal segments: a 132-wide left part, a 60-wide
    /// middle and a 132-wide right part. This gives x edges 0, 132, 192 and 324, which add up to
    /// the atlas width before conversion.
    /// </summary>
    private YL MakeNamePanBot(Material matByRef, QD parent)
    {
      YK atlasSize = EI.CB(new EI(324f, 124f));
      YK texSize = JI.UB(matByRef);
      float h = atlasSize.CB;
      VG tLen = VG.BB(132f);
      VG gLen = VG.BB(60f);
      VG bLen = VG.BB(132f);

      float xAccumByTri = 0f;

      // x2 and x3 each appear twice in the vertex rows. The copy that carries a Rect starts a new
      // segment with its own texture area.
      float x2 = (float)VG.BB(tLen);
      float x3 = x2 + (float)VG.BB(gLen);
      float x4 = x3 + (float)VG.BB(bLen);

      // The texture areas start at OR.NB.FB. The middle Rect is only 1 wide at x2_uv, and the
      // right segment also starts at x2_uv.
      float x1_uv = OR.NB.FB.BB;
      float x2_uv = x1_uv + (float)VG.BB(tLen);

      float y1_uv = OR.NB.FB.CB;

      // The first row of QH values lies at y 0 and the second at h. Only the first row carries
      // Rects.
      Mesh mesh = UH.AB(atlasSize,
                    texSize,
                    default(YM),
                      new QH[][]
                      {
                        new QH[]
                        {
                          new QH(xAccumByTri, 0f,
                            new Rect(x1_uv, y1_uv, (float)VG.BB(tLen), h)),
                          new QH(x2, 0f),
                          new QH(x2, 0f,
                            new Rect(x2_uv, y1_uv, 1f, h)),
                          new QH(x3, 0f),
                          new QH(x3, 0f,
                            new Rect(x2_uv, y1_uv, (float)VG.BB(bLen), h)),
                          new QH(x4, 0f)
                        },
                        new QH[]
                        {
                          new QH(xAccumByTri, h),
                          new QH(x2, h),
                          new QH(x2, h),
                          new QH(x3, h),
                          new QH(x3, h),
                          new QH(x4, h)
                        }
                      });

      return YL.LR(matByRef,
        mesh,
        atlasSize,
        (WJ)null,
        "namePanelBot",
        UG.CB(new UG(130f, 8f)), 0f, parent, 1f, 1f);
    }
    
    /// <summary>
    /// A default who leaves the tile as it is. NAB.BB picks sprite OR.ZC, and any other value picks
    /// OR.QB.
    /// </summary>
    private void PlaceWarning(string warningName, NAB who, QG pos, ref YL which)
    {
      if (who == default(NAB))
      {
        return;
      }

      YH spriteName = who == NAB.BB ? OR.ZC : OR.QB;
      // The first use creates the tile under the container and applies KK.KB with 344. Later calls
      // only swap its sprite through IS.
      if (SD.HR(which, null))
      {
        which = YL.LR(ANC.BB, spriteName, (WJ)null, warningName, pos, default(bool?), 0f, _innerPosClamp, 1f, default(YM), 1f);
        KK.KB(which, 344f);
        return;
      }

      which.IS = spriteName;
    }
  }

  /// <summary>
  /// Passes posX -1 to the base. BuildVertices always spans exactly 1 unit from posX, so this mesh
  /// covers x -1 to 0.
  /// </summary>
  public sealed class LeftScoreGraphic : ScoreGraphic
  {
    public LeftScoreGraphic(WJ mat, QD parent, string name = "LeftScore?", QG? pos = null, float keepEdgeSize = 0, float time = 1) : base(mat, parent, -1f, name, pos, keepEdgeSize, time) { }

    /// <summary>
    /// 37 gives tens 3 and units 7; 5 gives tens 0 and units 5.
    /// </summary>
    protected override void SplitDigits(out int units, out int tens)
    {
      tens = (CurrentNumber / 10);
      units = (CurrentNumber % 10);
    }

    /// <summary>
    /// Swaps the first and third index of the first two triangles, which reverses their winding on
    /// the quad over vertices 0, 1, 4 and 5.
    /// </summary>
    protected override void FlipSingleDigit()
    {
      // Mesh.triangles returns a copy in Unity, so the swaps read from fresh copies and take
      // effect only once the array is assigned back.
      int[] old = DigitMesh.triangles;
      old[0] = DigitMesh.triangles[2];
      old[2] = DigitMesh.triangles[0];
      old[3] = DigitMesh.triangles[5];
      old[5] = DigitMesh.triangles[3];
      DigitMesh.triangles = old;
    }
  }

  /// <summary>
  /// Passes posX 0, so the mesh spans x 0 to 1.
  /// </summary>
  public sealed class RightScoreGraphic : ScoreGraphic
  {
    public RightScoreGraphic(WJ mat, QD parent, string name = "RightScore?", QG? pos = null, float keepEdgeSize = 0, float time = 1) : base(mat, parent, 0f, name, pos, keepEdgeSize, time) { }

    /// <summary>
    /// A single digit goes into tens with units 0, so 7 gives tens 7 and units 0.
    /// </summary>
    protected override void SplitDigits(out int units, out int tens)
    {
      if (CurrentNumber > 9)
      {
        tens = CurrentNumber / 10;
        units = CurrentNumber % 10;
      }
      else
      {
        tens = (CurrentNumber % 10);
        units = 0;
      }
    }

    /// <summary>
    /// Indices 12 to 17 are the last two triangles, the quad over vertices 2, 3, 6 and 7. Swapping
    /// their first and third indices reverses that quad's winding.
    /// </summary>
    protected override void FlipSingleDigit()
    {
      int[] old = DigitMesh.triangles;
      old[12] = DigitMesh.triangles[14];
      old[14] = DigitMesh.triangles[12];
      old[15] = DigitMesh.triangles[17];
      old[17] = DigitMesh.triangles[15];
      DigitMesh.triangles = old;
    }
  }

  /// <summary>
  /// No geometry exists until Number is first set. The setter rebuilds vertices, triangles and UVs
  /// in full every time.
  /// </summary>
  public abstract class ScoreGraphic : SD
  {
    protected readonly int DigitGap;
    private readonly float _posX;
    protected int CurrentNumber;
    protected Mesh DigitMesh;

    private Material _material;
    private QG _firstPos, _secondPos;
    private YK _firstSize, _secondSize;

    protected ScoreGraphic(WJ mat, QD parent, float posX, string name = "Graphic?", QG? pos = null, float keepEdgeSize = 0, float time = 1)
    {
      _posX = posX;
      LL = new GameObject(name);
      // A null pos falls back to QG.HB, and keepEdgeSize becomes the Z of the position.
      QG tempPos = pos ?? QG.HB;
      base.PL = mat;
      VL = new Vector3(tempPos.BB, tempPos.CB, keepEdgeSize);
      AttachTo(parent);
      XL = LK.KB(new Vector3(90f, 0f, 0f));

      DigitGap = 10;
      ZJ.VB(this, time, false);
    }

    protected abstract void FlipSingleDigit();
    protected abstract void SplitDigits(out int units, out int tens);

    public int Number
    {
      get
      {
        return CurrentNumber;
      }
      set
      {
        CurrentNumber = value;
        int firstLen, secondLen;
        SplitDigits(out firstLen,
          out secondLen);

        // The tens digit goes into _first (the left quad) and the units digit into _second (the
        // right quad). For 37, the 3 is 52 wide at (208, 251) and the 7 is 56 wide at (447, 251).
        GetDigitRect(secondLen,
          out _firstPos,
          out _firstSize);

        GetDigitRect(firstLen,
          out _secondPos,
          out _secondSize);

        BuildVertices();
        BuildTriangles();
        BuildUvs();
        // This runs after BuildTriangles, because that call replaces the whole index array.
        if (Number < 10)
        {
          FlipSingleDigit();
        }
        DigitMesh.RecalculateNormals();
        // The stored size is the summed digit widths plus DigitGap, with the first digit's height
        // as depth. For 37 that is 52 + 56 + 10 = 118 wide.
        base.YL = new Vector3(_firstSize.DB + _secondSize.DB + DigitGap, 0f, _firstSize.CB);
      }
    }
    private void AttachTo(QD parent)
    {
      LL.transform.parent = ((PD)parent).LL.transform;
      LL.AddComponent<MeshRenderer>();
      // Unity's .mesh gives this filter its own mesh instance, and every Build method writes into
      // it.
      DigitMesh = LL.AddComponent<MeshFilter>().mesh;

      // The material comes from ANC.BB, not from the mat argument, and BuildUvs reads the texture
      // size from it.
      _material = ANC.BB;

      LL.renderer.material = _material;
    }
    /// <summary>
    /// Six triangles form three quads: the first digit over vertices 0, 1, 4 and 5, the gap over 1,
    /// 2, 5 and 6, and the second digit over 2, 3, 6 and 7. The subclasses' FlipSingleDigit depends
    /// on this order.
    /// </summary>
    private void BuildTriangles()
    {
      DigitMesh.triangles = new int[]
      {
      0, 4, 1,
      4, 5, 1,
      2, 5, 1,
      2, 6, 5,
      2, 6, 3,
      6, 7, 3
      };
    }
    /// <summary>
    /// Atlas positions count down from the top, so V is flipped. With a 512-high texture, digit 3
    /// (y 251, h 84) has its bottom at (512 - 251 - 84) / 512 = 177/512.
    /// </summary>
    private void BuildUvs()
    {
      int texWidth = _material.mainTexture.width;
      int texHeight = _material.mainTexture.height;

      float onePixelFromLeftEdge = 1f / texWidth;
      float onePixelFromBottomEdge = 1f / texHeight;

      float x1_uv = onePixelFromLeftEdge * (_firstPos.BB);
      float x2_uv = onePixelFromLeftEdge * (_firstPos.BB + _firstSize.DB);
      float x3_uv = onePixelFromLeftEdge * (_secondPos.BB);
      float x4_uv = onePixelFromLeftEdge * (_secondPos.BB + _secondSize.DB);

      float firstBottomY = onePixelFromBottomEdge * (texHeight - _firstPos.CB - _firstSize.CB);
      float secondBottomY = onePixelFromBottomEdge * (texHeight - _secondPos.CB - _secondSize.CB);

      float firstTopY = onePixelFromBottomEdge * (texHeight - _firstPos.CB);
      float secondTopY = onePixelFromBottomEdge * (texHeight - _secondPos.CB);

      DigitMesh.uv = new Vector2[]
      {
      new Vector2(x1_uv, firstBottomY),
      new Vector2(x2_uv, firstBottomY),
      new Vector2(x3_uv, secondBottomY),
      new Vector2(x4_uv, secondBottomY),
      new Vector2(x1_uv, firstTopY),
      new Vector2(x2_uv, firstTopY),
      new Vector2(x3_uv, secondTopY),
      new Vector2(x4_uv, secondTopY)
      };
    }
    /// <summary>
    /// X is scaled so the three parts fill exactly 1 unit from _posX. At width 118, x2 is _posX +
    /// 52/118 and x4 is _posX + 1. Z runs from -1 to 0.
    /// </summary>
    private void BuildVertices()
    {
      float width = _firstSize.DB + _secondSize.DB + DigitGap;

      float oneCut = 1f / width;
      float x1 = _posX;
      float x2 = x1 + oneCut * (_firstSize.DB);
      float x3 = x2 + oneCut * (DigitGap);
      float x4 = x3 + oneCut * (_secondSize.DB);

      int z = -1;
      int a = z + 1;
      DigitMesh.vertices = new Vector3[]
      {
      new Vector3(x1,     0f, z),
      new Vector3(x2,     0f, z),
      new Vector3(x3,     0f, z),
      new Vector3(x4,     0f, z),
      new Vector3(x1,     0f, a),
      new Vector3(x2,     0f, a),
      new Vector3(x3,     0f, a),
      new Vector3(x4,     0f, a),
      };
    }
    /// <summary>
    /// Hard-coded atlas cells: digits 1 to 7 sit in the row at y 251 and 8 to 9 in the row at y
    /// 339, all 84 high with widths varying per digit.
    /// </summary>
    private void GetDigitRect(int num, out QG pos_, out YK atlasSize_)
    {
      int y1 = 251, y2 = 339, h = 84;
      switch (num)
      {
        case 1:
          pos_ = UG.CB(new UG(105f, y1));
          atlasSize_ = EI.CB(new EI(36f, h));
          break;
        case 2:
          pos_ = UG.CB(new UG(147f, y1));
          atlasSize_ = EI.CB(new EI(56f, h));
          break;
        case 3:
          pos_ = UG.CB(new UG(208f, y1));
          atlasSize_ = EI.CB(new EI(52f, h));
          break;
        case 4:
          pos_ = UG.CB(new UG(264f, y1));
          atlasSize_ = EI.CB(new EI(59f, h));
          break;
        case 5:
          pos_ = UG.CB(new UG(331f, y1));
          atlasSize_ = EI.CB(new EI(50f, h));
          break;
        case 6:
          pos_ = UG.CB(new UG(388f, y1));
          atlasSize_ = EI.CB(new EI(54f, h));
          break;
        case 7:
          pos_ = UG.CB(new UG(447f, y1));
          atlasSize_ = EI.CB(new EI(56f, h));
          break;
        case 8:
          pos_ = UG.CB(new UG(6f, y2));
          atlasSize_ = EI.CB(new EI(54f, h));
          break;
        case 9:
          pos_ = UG.CB(new UG(67f, y2));
          atlasSize_ = EI.CB(new EI(54f, h));
          break;
        // Any value outside 1 to 9, including 0, uses the cell at (43, 251), 56 wide.
        default:
          pos_ = UG.CB(new UG(43f, y1));
          atlasSize_ = EI.CB(new EI(56f, h));
          break;
      }
    }
  }
}
