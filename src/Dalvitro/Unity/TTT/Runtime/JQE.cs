/*
 * Builds the labelled text elements of an event details panel, each through one call to DBC.XR
 * with a fixed element name, a CAC style and a parent. Methods whose element name ends in Value,
 * plus the EventTitle and SubTitle ones, discard the created DBC; the rest return it. When no
 * position is passed, each method falls back to its own fixed coordinate pair wrapped by MG.CB,
 * while a non-null position is used unchanged. Every method computes the same line spacing, and HB
 * alone takes a horizontal offset instead of a whole position.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
  public static class JQE {
    /// <summary>
    /// Returns the DBC so the caller keeps a handle on the Arena label.
    /// </summary>
    public static DBC AB(string text, OD parent, IG? position = null) {
      // Spacing is 3 plus whatever DBC.JU yields for 0.1, and it is worked out again on each call,
      // so each element gets the value current when it is created.
      float? lineSpacing = 3f + DBC.JU(0.1f);
      // The ?? only applies on null: a caller-supplied IG goes straight through, while the default
      // (230, 255) first passes through MG.CB. The long run of default arguments leaves every
      // other XR option unset.
      return DBC.XR("Arena", text, CAC.MB, default(OZB), default(float?), parent, position ?? MG.CB(new MG(230f, 255f)), default(float?), lineSpacing, default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), default(LAC?), CBC.None, default(EBC?), default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }static public void BB(string text, OD parent, IG? position = null) {
      float? lineSpacing = 3f + DBC.JU(0.1f);
      // The default sits at x 431 on the same y of 255 as the Arena label at x 230, so the label
      // and its value form one row.
      IG? place = position ?? MG.CB(new MG(431f, 255f));
      // Unlike AB, this call passes LAC.None and EBC.MiddleRight explicitly in place of defaults,
      // and its DBC result is dropped.
      DBC.XR("ArenaValue", text, CAC.NB, default(OZB), default(float?), parent, place, default(float?), lineSpacing, default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), LAC.None, CBC.None, EBC.MiddleRight, default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }static public DBC CB(string text, OD parent, IG? position = null) {
      // The width cap is 190 passed through NG.BB twice, and it fills the maxWidth slot of XR, the
      // one right after the two colour arguments.
      float? maxWidth = NG.BB(NG.BB(190f));
      float? lineSpacing = 3f + DBC.JU(0.1f);
      return DBC.XR("Challenger", text, CAC.KB, default(OZB), default(float?), parent, position ?? MG.CB(new MG(230f, 185f)), default(float?), lineSpacing, default(float?), default(Color?), default(Color?), maxWidth, default(Texture2D), default(LAC?), CBC.None, default(EBC?), default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }static public void DB(string text, OD parent, IG? position = null) {
      // The value gets twice the label's cap, 380 before the two NG.BB passes, and its default y
      // is 184, one less than the label's 185.
      float? maxWidth = NG.BB(NG.BB(380f));
      float? lineSpacing = 3f + DBC.JU(0.1f);
      DBC.XR("ChallengerValue", text, CAC.LB, default(OZB), default(float?), parent, position ?? MG.CB(new MG(431f, 184f)), default(float?), lineSpacing, default(float?), default(Color?), default(Color?), maxWidth, default(Texture2D), default(LAC?), CBC.None, default(EBC?), default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }static public DBC EB(string text, OD parent, IG? position = null) {
      float? lineSpacing = 3f + DBC.JU(0.1f);
      return DBC.XR("Challenge", text, CAC.MB, default(OZB), default(float?), parent, position ?? MG.CB(new MG(231f, 288f)), default(float?), lineSpacing, default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), default(LAC?), CBC.None, default(EBC?), default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }static public void FB(string text, OD parent, IG? position = null) {
      float? lineSpacing = 3f + DBC.JU(0.1f);
      // ChallengeValue defaults to x 362, nearer the label than the other value columns at 431 or
      // 442, and 20 less on y than the Challenge label's 288.
      DBC.XR("ChallengeValue", text, CAC.NB, default(OZB), default(float?), parent, position ?? MG.CB(new MG(362f, 268f)), default(float?), lineSpacing, default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), default(LAC?), CBC.None, default(EBC?), default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }static public DBC GB(string text, OD parent, IG? position = null) {
      float? lineSpacing = 3f + DBC.JU(0.1f);
      // The default y of 286 matches the fixed vertical used by HB, which keeps EventType and its
      // value on one row.
      return DBC.XR("EventType", text, CAC.MB, default(OZB), default(float?), parent, position ?? MG.CB(new MG(230f, 286f)), default(float?), lineSpacing, default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), default(LAC?), CBC.None, default(EBC?), default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }static public void HB(string text, OD parent, float left) {
      float? lineSpacing = 3f + DBC.JU(0.1f);
      // Only the vertical coordinate is converted, through OG.BB twice and a cast to float. The
      // left value is placed into IG exactly as passed, with no MG.CB wrapping as in the other
      // methods.
      IG? place = new IG(left, (float)OG.BB(OG.BB(286f)));
      DBC.XR("EventTypeValue", text, CAC.NB, default(OZB), default(float?), parent, place, default(float?), lineSpacing, default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), LAC.None, CBC.None, EBC.MiddleRight, default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }static public DBC IB(string text, OD parent) {
      float? lineSpacing = 3f + DBC.JU(0.1f);
      // There is no position parameter, so the GameStyle label is always placed at (231, 316).
      return DBC.XR("GameStyle", text, CAC.MB, default(OZB), default(float?), parent, MG.CB(new MG(231f, 316f)), default(float?), lineSpacing, default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), default(LAC?), CBC.None, default(EBC?), default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }static public void JB(string text, OD parent, IG? position = null) {
      float? lineSpacing = 3f + DBC.JU(0.1f);
      // The default y of 296 is 20 less than the label's 316, the same offset ChallengeValue keeps
      // from Challenge (268 against 288).
      DBC.XR("GameStyleValue", text, CAC.NB, default(OZB), default(float?), parent, position ?? MG.CB(new MG(442f, 296f)), default(float?), lineSpacing, default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), default(LAC?), CBC.None, default(EBC?), default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }static public DBC KB(string text, OD parent, IG? position = null) {
      float? lineSpacing = 3f + DBC.JU(0.1f);
      return DBC.XR("SessionDetails", text, CAC.MB, default(OZB), default(float?), parent, position ?? MG.CB(new MG(230f, 285f)), default(float?), lineSpacing, default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), default(LAC?), CBC.None, default(EBC?), default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }static public void LB(string text, OD parent, IG? position = null) {
      // Scale 0.8 goes into the second float slot after the final colour argument. No other method
      // here fills that slot, so only this value text is drawn at a changed scale.
      float? scale = 0.8f;
      float? lineSpacing = 3f + DBC.JU(0.1f);
      DBC.XR("SessionDetailsValue", text, CAC.NB, default(OZB), default(float?), parent, position ?? MG.CB(new MG(431f, 265f)), default(float?), lineSpacing, default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), default(LAC?), CBC.None, default(EBC?), default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), scale, default(float?), default(Shader), default(KJ), false);
    }static public void MB(string text, OD parent, IG? position = null) {
      float? lineSpacing = 3f + DBC.JU(0.1f);
      // EventTitle is the only element using CAC.OB and has the smallest default y, 164.
      DBC.XR("EventTitle", text, CAC.OB, default(OZB), default(float?), parent, position ?? MG.CB(new MG(228f, 164f)), default(float?), lineSpacing, default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), default(LAC?), CBC.None, default(EBC?), default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }static public void NB(string text, OD parent, IG? position = null) {
      float? lineSpacing = 3f + DBC.JU(0.1f);
      // This is the widest cap of the group, 615 before the two NG.BB passes. Like BB and HB, it
      // passes EBC.MiddleRight explicitly.
      float? maxWidth = NG.BB(NG.BB(615f));
      DBC.XR("SubTitle", text, CAC.KB, default(OZB), default(float?), parent, position ?? MG.CB(new MG(231f, 216f)), default(float?), lineSpacing, default(float?), default(Color?), default(Color?), maxWidth, default(Texture2D), default(LAC?), CBC.None, EBC.MiddleRight, default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
    }}
}
