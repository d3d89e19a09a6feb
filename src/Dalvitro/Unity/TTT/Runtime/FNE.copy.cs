/*
 * Builds and animates an event details view. SR assembles the EventDetails object from the ZME and
 * NRE given to the constructor, RR plays it in, KO plays it out, and NQ hands back what SR
 * created. The picture, panel, type title, rendered title and MB rows are all created under
 * m_eventTitleGO, so moving that one object moves the whole view. The fields SR fills stay null
 * until it runs, and RR, KO and NQ all use them.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  using UnityEngine;

  public sealed class FNQ : ULE<CNE>, DNE {
    private readonly ZME m_eventTileDetailsForegroundVE;
    private readonly NRE m_connectEventWithResultDetailsGDO;
    private KI m_eventTitleGO;
    private QM m_backgroundSRGO;
    private QM m_pictureSRGO;
    private ZXC m_menuPanelAnimationVE;
    public FNQ(CNE i, ZME n, NRE o) : base(i) {
      m_eventTileDetailsForegroundVE = n;
      m_connectEventWithResultDetailsGDO = o;
      // Registers this view as i.RD before any of its own objects exist.
      i.RD = this;
    }
    protected override void NQ() {
      ME.GF();
      NM.AB(m_backgroundSRGO);
      NM.AB(m_pictureSRGO);
      SJ.AB(m_eventTitleGO);
      SJ.AB(m_menuPanelAnimationVE);
    }
    /// <summary>
    /// Sets the title's resting coordinates. SR and RR both call it, so every play-in starts from
    /// the same place wherever the last tween left the object.
    /// </summary>
    private void PlaceTitle() {
      ((SD)m_eventTitleGO).LM = (float)NG.BB(NG.BB(54f));
      ((SD)m_eventTitleGO).MM = -(float)OG.BB(OG.BB(600f));
    }
    private static void CreatePicture(QD parent, int type, QM material, bool selected, NRE texts) {
      QD picture = XQ.SO.LO.JO.BB.BB(null, null, null, null, "Picture", null, null, false);
      picture.BM = parent;
      var firstPosition = new Vector3((float)VG.BB(VG.BB(112f)), (float)WG.BB(WG.BB(230f)), 5f);
      var secondPosition = new Vector3((float)VG.BB(VG.BB(110f)), (float)WG.BB(WG.BB(332f)), 5f);
      string name;
      Vector3 position;

      // Each listed type code picks one text from texts and one of two positions, and the
      // positions alternate through the codes: 0 uses firstPosition, 2 uses secondPosition, 4 uses
      // firstPosition again.
      switch(type) {
      case 0:
        name = texts.get_AB().get_LB();
        position = firstPosition;
        break;
      case 2:
        name = texts.get_BB().get_LB();
        position = secondPosition;
        break;
      case 4:
        name = texts.get_CB().get_LB();
        position = firstPosition;
        break;
      case 7:
        name = texts.get_DB().get_LB();
        position = secondPosition;
        break;
      case 9:
        name = texts.get_GB().get_LB();
        position = firstPosition;
        break;
      case 11:
        name = texts.get_EB().get_LB();
        position = secondPosition;
        break;
      case 13:
        name = texts.get_FB().get_LB();
        position = firstPosition;
        break;
      case 16:
        name = texts.get_HB().get_LB();
        position = secondPosition;
        break;
      case 18:
        name = texts.get_IB().get_LB();
        position = firstPosition;
        break;
      case 20:
        name = texts.get_JB().get_LB();
        position = secondPosition;
        break;
      case 22:
        name = texts.get_KB().get_LB();
        position = firstPosition;
        break;
      case 25:
        name = texts.get_LB().get_LB();
        position = secondPosition;
        break;
      default:
        // Any other code returns here, after the Picture object is already attached to parent,
        // with none of its children hidden or set up.
        return;
      }

      // The searched name is a prefix chosen by selected followed by the type's text; with
      // selected false and type 0 it is NB's LB followed by AB's LB.
      name = string.Concat(selected ? texts.get_MB().get_LB() : texts.get_NB().get_LB(), name);
      // GetComponentsInChildren also returns the root, which is skipped. Among the other active
      // transforms, each one not named exactly name is hidden, and each match gets the layer,
      // placement, scale and material.
      ZJ.AB(((PD)picture).TL.GetComponentsInChildren<Transform>(), a => {
        if(a.gameObject == ((PD)picture).TL) {
          return;
        }
        if(a.gameObject.name != name) {
          a.gameObject.SetActive(false);
          return;
        }
        a.gameObject.layer = UJ.EB(ZL.FB);
        a.localPosition = position;
        a.rotation = JK.KB(new Vector3(0f, 90f, 180f));
        a.localScale = new Vector3(0f, (float)VG.BB(VG.BB(300f)), (float)WG.BB(WG.BB(300f)));
        a.gameObject.GetComponent<Renderer>().material = material.VB;
      });
    }
    private static void CreateTitle(QD parent, string text, float size) {
      var material = new Material(XQ.AP.ZO.JB);
      // The texture is read from the renderer and assigned before the using block disposes it.
      using(var renderer = new CPC(default(XK?), null, null)) {
        renderer.FB(UG.CB(new UG(0f, 0f)), text, XQ.YN.VC, Color.white, null, TextAnchor.UpperLeft, null, size);
        material.mainTexture = renderer.GB();
      }
      material.SetColor(@"_Color", VJ.FB(17f, 210f, 243f, 255f));
      material.SetColor(@"_Color2", VJ.FB(3f, 119f, 202f, 255f));
      WL.TR(material, GD.AB(material.mainTexture), ZL.FB, @"EventTitle", UG.CB(new UG(228f, 134f)), null, null, false, 4f, parent, 1f, default(VM), 1f);
    }
    private static void CreatePanel(QD parent) {
      var material = new Material(XQ.AP.ZO.OB);
      material.SetTexture(@"_MainTex", (Texture)XQ.WQ.DP.BP.AB);
      material.SetTexture(@"_SubTex", (Texture)XQ.WQ.DP.BP.DB);
      material.SetFloat(@"_XVert", 0.25f);
      HZB.TR(UG.CB(new UG(0f, 74f)), 24, 10, material, @"Panel", parent, 0f, null);
    }
    private void CreateEventTypeTitle(QD parent) {
      XID.TR(@"EventTypeTitle", m_connectEventWithResultDetailsGDO.get_OB().get_LB(), XQ.YN.UN.ED, UG.CB(new UG(218f, -6f)), parent, 3f, 1f, default(VM));
    }
    /// <summary>
    /// Plays the view out: the panel and the title both tween over 0.4 seconds, and i is attached
    /// to the title tween, not to the panel.
    /// </summary>
    public void KO(Action i) {
      m_menuPanelAnimationVE.GP(0f, 0.4f);
      JI.QB((TD)m_eventTitleGO, default(float?), iTween.EaseType.easeInQuad, default(bool?), default(Vector2?), 0.4f, (float)(-YWF.OB), default(float?), null, iTween.LoopType.none, i, null);
      ES.MB.FD().WB(0f);
    }
    /// <summary>
    /// Plays the view in: PlaceTitle resets the title before its 0.5 second tween, and i is handed
    /// to the panel animation instead of the title tween.
    /// </summary>
    protected override void RR(Action i) {
      ME.FF();
      WGD.DB(m_eventTileDetailsForegroundVE.get_NB());
      PlaceTitle();
      JI.QB((TD)m_eventTitleGO, default(float?), iTween.EaseType.easeInOutQuad, default(bool?), default(Vector2?), 0.5f, default(float?), OG.BB(OG.BB(60f)), null, iTween.LoopType.none, null, null);
      m_menuPanelAnimationVE.EP(0.5f, 0.4f, i);
      ES.MB.GD().WB(0f);
    }
    protected override void SR() {
      m_eventTitleGO = new KI(@"EventDetails", default(XK?), default(QG?), null, null, 0f);
      m_eventTitleGO.DN = 1f;
      m_pictureSRGO = new RM(XQ.AP.BB, XQ.WQ.DP.FD, null).RB();
      m_backgroundSRGO = new RM(XQ.AP.AB, XQ.WQ.EQ.CQ.PB, null).RB();
      // The picture is chosen by the foreground's TB code and is always drawn unselected with the
      // background material.
      CreatePicture(m_eventTitleGO, m_eventTileDetailsForegroundVE.get_TB(), m_backgroundSRGO, false, m_connectEventWithResultDetailsGDO);
      CreatePanel(m_eventTitleGO);
      CreateEventTypeTitle(m_eventTitleGO);
      CreateTitle(m_eventTitleGO, m_eventTileDetailsForegroundVE.get_PB(), m_eventTileDetailsForegroundVE.get_QB());
      // MB, such as the GNE or INQ built by HNQ and JNE, adds its label and value rows under the
      // same title object and receives the picture material.
      m_eventTileDetailsForegroundVE.get_MB().CB(m_eventTitleGO, m_pictureSRGO.VB);
      // OnMenuPanelDone runs as the panel animation's callback.
      m_menuPanelAnimationVE = ZXC.VU(OnMenuPanelDone, OG.BB(OG.BB(84f)), null, 0f);
      // Runs after every child is attached, so the group starts at the resting coordinates.
      PlaceTitle();
    }
    private void OnMenuPanelDone() {
      ES.MB.ID().WB(0f);
      ME.IF();
    }
  }
}
