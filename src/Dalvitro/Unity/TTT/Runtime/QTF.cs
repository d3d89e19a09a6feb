/*
 * Defines a card view that shows up to three selectable player entries, the model that feeds it,
 * and a card data record. QTF builds its card node tree once in the constructor, and draws one PTF
 * button per model entry each time HW runs. Clicking a button passes that entry's id to the
 * onPlayerSelected callback. STF.LB should be given fresh data before HW, because HW reads STF's
 * entries and captions, and STF flags whether the input count grew since the previous LB call. CCB
 * removes the two labels and starts each button's pulse, while TTF copies fields from a ZGC and
 * YGC and picks a NUF getter by tier.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
   /// <summary>
   /// Created only through XR. The private constructor builds every node, so the card, materials,
   /// labels and spinner live as long as the object and are released in Dispose.
   /// </summary>
   public sealed class QTF : AI
   {
      private readonly HM buttonMaterial;
      private readonly OD rotator;
      private readonly HM cardMaterial;
      private readonly OD card;
      private readonly Action<string> onPlayerSelected;
      private readonly IList<PTF> buttons;
      private readonly STF model;

      private YHC selectLabel;
      private OD textGroup;
      private YHC searchingLabel;
      private PXF spinner;

      private QTF(STF model,
                  string name,
                  IG? position,
                  OD parent,
                  float depth,
                  Action<string> onPlayerSelected) :
         base(
             N: name,
             kj: position,
             EDD: parent,
             sj: depth)
      {
         this.model = model;
         this.onPlayerSelected = onPlayerSelected;
         // The card is rotated 180 degrees about z and parented to this. The rotator, spinner and
         // scale nodes are then found inside it by path, so those paths must exist in the loaded
         // card.
         this.card = LQ.CO.FB.BB(
             UCF: null,
             VCF: ZJ.KB(new Vector3(0f,
                                    0f,
                                    180f)),
             WCF: null,
             wFB: null,
             n: "PlayerCard",
             EDD: this);
         // Two materials come from different CFF entries. cardMaterial goes on the card front and
         // spinner, and buttonMaterial is shared by every PTF button. Both are released only in
         // QTF.Dispose, never per button.
         this.cardMaterial = new IM(
             nOE: LQ.LO.BB,
             mOB: CFF.DB.FB.get_HB().get_BB(),
             sj: null).LB();
         this.buttonMaterial = new IM(
             nOE: LQ.LO.BB,
             mOB: CFF.DB.FB.get_HB().get_CB(),
             sj: null).LB();

         this.rotator = FK.HB(
             this.card,
             "SCALE/ROTATOR");

         FK.DB(this.rotator,
               this.cardMaterial,
               "playerCard/playerCardFront");

         var spinnerNode = FK.HB(
             this.rotator,
             "matchmaker/spinner");

         FK.DB(spinnerNode,
               this.cardMaterial);

         var scaleNode = FK.HB(
             this.card,
             "SCALE");

         // buttons must exist before HW or Dispose can run. CreateLabels comes next and reads the
         // model's captions.
         this.buttons = new List<PTF>();

         this.CreateLabels();

         // scaleNode is moved to the origin and scaled to a scaled 0.6 in x and y, the same scale
         // TTF stores for its cards.
         scaleNode.YL =
             Vector3.zero;
         scaleNode.FM = new Vector3(
             x: NG.BB(NG.BB(0.6f)),
             y: OG.BB(OG.BB(0.6f)),
             z: 1f);

         this.HideCardParts();
         FK.QB(this.card,
               OL.FB,
               true);
         // The spinner wraps spinnerNode, which already received cardMaterial above.
         this.set_BCB(
             new PXF(
                 OK: spinnerNode));
      }

      /// <summary>
      /// Its parameter order differs from the constructor's: callback first, then model, then the
      /// optional name, position, parent and depth. The name defaults to MatchMakingCard.
      /// </summary>
      public static QTF XR(Action<string> i,
                           STF n,
                           string o = "MatchMakingCard",
                           IG? p = null,
                           OD q = null,
                           float r = 0f) => new QTF(n, o, p, q, r, i);

      public PXF get_BCB()
      {
         return this.spinner;
      }

      private void set_BCB(PXF i)
      {
         this.spinner = i;
      }

      /// <summary>
      /// Releases the buttons through DisposeButton, then the card, spinner, text group and both
      /// labels, and the two materials last. The buttons list itself is not cleared.
      /// </summary>
      public override void Dispose()
      {
         base.Dispose();
         PJ.AB(
             RBB: this.buttons,
             RFB: DisposeButton);
         IJ.AB(
             jFB: this.card);
         IJ.AB(
             jFB: this.get_BCB());
         IJ.AB(
             jFB: this.textGroup);
         IJ.AB(
             jFB: this.selectLabel);
         IJ.AB(
             jFB: this.searchingLabel);
         EM.AB(
             XBB: this.cardMaterial);
         EM.AB(
             XBB: this.buttonMaterial);
      }

      /// <summary>
      /// Rebuilds the buttons from scratch. Old buttons are released and the list emptied, so each
      /// call shows only the model's current entries. selectLabel then takes the current select
      /// caption, which is empty when the last LB call got no items. Since LB keeps at most three
      /// entries, at most three buttons exist.
      /// </summary>
      public void HW()
      {
         PJ.AB(
             RBB: this.buttons,
             RFB: DisposeButton);
         this.buttons.Clear();

         this.selectLabel.DU = this.model.get_KB();
         foreach (var entry in this.model.get_IB())
         {
            this.buttons.Add(
                new PTF(
                    this,
                    entry,
                    this.onPlayerSelected));
         }
      }

      /// <summary>
      /// Releases both labels, then runs each button's pulse through AnimateButton. The buttons
      /// stay in the list until the next HW or Dispose releases them.
      /// </summary>
      public void CCB()
      {
         IJ.AB(jFB: this.selectLabel);
         IJ.AB(jFB: this.searchingLabel);
         PJ.AB(
             RBB: this.buttons,
             RFB: AnimateButton);
      }

      /// <summary>
      /// Both labels are parented to this, with the select label at MG (14, -233) and size 48 and
      /// the searching label at (14, 280) and size 40. textGroup at (-130, -202) becomes the parent
      /// of every button container, and each button adds its own entry offset on top of that.
      /// </summary>
      private void CreateLabels()
      {
         this.selectLabel = YHC.XR(
             "Select",
             this.model.get_KB(),
             null,
             LQ.JN.BB,
             NG.BB(NG.BB(48f)),
             this,
             MG.CB(
                 new MG(
                     NB: 14f,
                     OB: -233f)),
             null,
             2f + YHC.JU(0.1f),
             null,
             null,
             null,
             NG.BB(NG.BB(320f)),
             null,
             GHC.HB,
             XHC.BB,
             ZHC.FB);
         this.searchingLabel = YHC.XR(
             "Searching",
             this.model.get_JB(),
             null,
             LQ.JN.BB,
             NG.BB(NG.BB(40f)),
             this,
             MG.CB(
                 new MG(
                     NB: 14f,
                     OB: 280f)),
             null,
             2f + YHC.JU(0.1f),
             null,
             null,
             null,
             NG.BB(NG.BB(340f)),
             null,
             GHC.HB,
             XHC.BB,
             ZHC.FB);
         this.textGroup = new AI(
             N: "TextGroup",
             kj: MG.CB(
                 new MG(
                     NB: (-130f),
                     OB: -202f)),
             EDD: this);
      }

      /// <summary>
      /// Passes 0 to RM on five named children of the rotator; every one of these paths must exist
      /// under it.
      /// </summary>
      private void HideCardParts()
      {
         FK.HB(this.rotator,
               "playerCard/badge").RM(0f);
         FK.HB(this.rotator,
               "playerCard/picture").RM(0f);
         FK.HB(this.rotator,
               "playerCard/redCard").RM(0f);
         FK.HB(this.rotator,
               "playerCard/yellowCard").RM(0f);
         FK.HB(this.rotator,
               "gloss").RM(0f);
      }

      private static void DisposeButton(PTF i)
      {
         IJ.AB(
             jFB: i);
      }

      private static void AnimateButton(PTF i)
      {
         i.CB();
      }

      /// <summary>
      /// One clickable row per model entry. It owns its container, which parents the button and the
      /// name label, and its pulse. Dispose releases the pulse before the container.
      /// </summary>
      private sealed class PTF : IDisposable
      {
         private readonly AI container;
         private readonly HAC pulse;

         public PTF(QTF owner,
                    STF.RTF entry,
                    Action<string> onSelected)
         {
            // The container sits under owner.textGroup at the entry's precomputed position; for
            // example, the third entry sits at y 162.
            this.container = new AI(
                N: "Button Container",
                kj: entry.get_EB(),
                EDD: owner.textGroup,
                sj: 2f);
            var button = JVF.FB(
                this.container,
                owner.buttonMaterial.OB,
                null,
                MG.CB(new MG(0f,
                             0f)),
                null,
                default(Vector3),
                2f,
                1f,
                "Button",
                default(MM));
            YHC.XR(
                "PlayerName",
                entry.get_FB(),
                null,
                LQ.JN.DB,
                NG.BB(NG.BB(35f)),
                this.container,
                MG.CB(
                    new MG(
                        NB: 115f,
                        OB: 26f)),
                null,
                3f + YHC.JU(0.1f),
                null,
                null,
                null,
                NG.BB(NG.BB(210f)),
                null,
                GHC.HB,
                XHC.BB,
                ZHC.FB,
                null,
                null,
                null,
                NG.BB(NG.BB(2.4f)));

            // Runs only when the model's last LB call saw more items than the call before. Every
            // button built by that HW checks this, so a growth to three entries triggers it three
            // times.
            if (owner.model.get_HB())
            {
               TR.MB.ZB().WB(
                   T: 0f);
            }

            // The click handler captures entry and reports its id from get_DB, not its display
            // name.
            ZH.JB(button,
                  () => onSelected(
                      entry.get_DB()));

            YJ.KB(this.container,
                  0f);
            // The pulse is built on the button with 1000, 0.35, 1, 1.4 and 1. The result of its KB
            // goes to OJ.AB right away, and CB later calls LB on the same pulse.
            this.pulse = new HAC(
                PM: button,
                N: 1000,
                V0: 0.35f,
                W0: 1f,
                X0: 1.4f,
                Y0: 1f);
            OJ.AB(this.pulse.KB());
         }

         public void CB() => this.pulse.LB();

         public void Dispose()
         {
            this.pulse.Dispose();
            this.container.Dispose();
         }
      }
   }

   /// <summary>
   /// Holds the captions and the entries QTF reads. The BKF constructor supplies the select text
   /// and searching caption. The parameterless constructor leaves entries null, so LB needs an
   /// instance made with BKF.
   /// </summary>
   public sealed class STF : IDisposable
   {
      private readonly string selectText;
      private int lastCount;
      private bool hasNewEntries;
      private IList<RTF> entries;
      private string searchingCaption;
      private string selectCaption;

      public STF(BKF i)
      {
         this.set_IB(
             new List<RTF>());
         this.selectText = i.AB.IB;
         this.set_JB(
             i.BB.IB);
      }

      public STF()
      {
      }

      public bool get_HB()
      {
         return this.hasNewEntries;
      }

      private void set_HB(bool i)
      {
         this.hasNewEntries = i;
      }

      public IList<RTF> get_IB()
      {
         return this.entries;
      }

      private void set_IB(IList<RTF> i)
      {
         this.entries = i;
      }

      public string get_JB()
      {
         return this.searchingCaption;
      }

      private void set_JB(string i)
      {
         this.searchingCaption = i;
      }

      public string get_KB()
      {
         return this.selectCaption;
      }

      private void set_KB(string i)
      {
         this.selectCaption = i;
      }

      public void Dispose()
      {
      }

      /// <summary>
      /// Replaces the entries from i. hasNewEntries is true only when i is longer than the previous
      /// call's input; lastCount starts at 0, so any non-empty first call sets it. The select
      /// caption becomes selectText when i is non-empty, and empty otherwise. Only the first three
      /// items are kept. For example, inputs of 5 and then 2 items give the flag true, then false,
      /// with two entries.
      /// </summary>
      public void LB(HOE[] i)
      {
         this.get_IB().Clear();
         this.set_HB(this.lastCount < i.Length);
         this.lastCount = i.Length;
         this.set_KB(this.lastCount > 0 ? this.selectText : string.Empty);
         for (var n = 0; n < (i.Length > 3 ? 3 : i.Length); n++)
         {
            var o = i[n];
            this.get_IB().Add(
                item: new RTF(
                    i: n,
                    n: o.HB,
                    o: o.JB));
         }
      }

      /// <summary>
      /// Each entry's y is its index times 81, so the kept entries sit at 0, 81 and 162. The id
      /// comes from HOE.HB and the name from HOE.JB.
      /// </summary>
      public sealed class RTF
      {
         private string id;
         private IG position;
         private string name;

         public RTF(int i,
                    string n,
                    string o)
         {
            this.set_DB(
                n);
            this.set_FB(
                o);
            this.set_EB(
                MG.CB(
                    new MG(
                        NB: 0f,
                        OB: i * 81)));
         }

         public string get_DB()
         {
            return this.id;
         }

         private void set_DB(string i)
         {
            this.id = i;
         }

         public IG get_EB()
         {
            return this.position;
         }

         private void set_EB(IG i)
         {
            this.position = i;
         }

         public string get_FB()
         {
            return this.name;
         }

         private void set_FB(string i)
         {
            this.name = i;
         }
      }
   }

   /// <summary>
   /// Card record that copies fields from a ZGC and keeps the YGC as its source. Rotation is fixed
   /// at 180 degrees about z, and scale at the same scaled 0.6 that QTF gives its card.
   /// </summary>
   public sealed class TTF
   {
      private YGC source;
      private ushort cardId;
      private CN card;
      private AIB tier;
      private string name;
      private uint firstValue;
      private uint secondValue;
      private Quaternion rotation;
      private Vector3 scale;
      private QPD details;
      private CIB extra;

      public TTF(ZGC i,
                 YGC n)
      {
         this.set_LB(
             n);
         this.set_MB(
             i.KB);
         this.set_PB(
             i.LB);
         this.set_OB(
             i.MB);
         this.set_SB(
             i.OB);
         this.set_QB(
             i.NB);
         this.set_XB(
             i.QB);
         this.set_UB(
             ZJ.KB(
                 new Vector3(0f,
                             0f,
                             180f)));
         this.set_VB(
             new Vector3(
                 x: NG.BB(NG.BB(0.6f)),
                 y: OG.BB(OG.BB(0.6f)),
                 z: 1f));
         // The card is looked up from CFF by i.MB, the same value stored as the tier.
         this.set_NB(
             CFF.DB.FB.get_IB().AB(
                 i.MB));
         this.set_WB(
             new QPD(
                 i.JB,
                 i.MB,
                 i.PB));
      }

      public YGC get_LB()
      {
         return this.source;
      }

      private void set_LB(YGC i)
      {
         this.source = i;
      }

      public ushort get_MB()
      {
         return this.cardId;
      }

      private void set_MB(ushort i)
      {
         this.cardId = i;
      }

      public CN get_NB()
      {
         return this.card;
      }

      private void set_NB(CN i)
      {
         this.card = i;
      }

      public AIB get_OB()
      {
         return this.tier;
      }

      private void set_OB(AIB i)
      {
         this.tier = i;
      }

      public string get_PB()
      {
         return this.name;
      }

      public void set_PB(string i)
      {
         this.name = i;
      }

      public uint get_QB()
      {
         return this.firstValue;
      }

      public void set_QB(uint i)
      {
         this.firstValue = i;
      }

      public string get_RB()
      {
         // Formats with N0 group separators in the current culture; for example, 1234567 becomes
         // 1,234,567 under en-US. Zero gives an empty string, not 0.
         return this.get_QB() > 0 ? this.get_QB().ToString("N0") : string.Empty;
      }

      public uint get_SB()
      {
         return this.secondValue;
      }

      public void set_SB(uint i)
      {
         this.secondValue = i;
      }

      public string get_TB()
      {
         // Same rule as get_RB, applied to secondValue.
         return this.get_SB() > 0 ? this.get_SB().ToString("N0") : string.Empty;
      }

      public Quaternion get_UB()
      {
         return this.rotation;
      }

      private void set_UB(Quaternion i)
      {
         this.rotation = i;
      }

      public Vector3 get_VB()
      {
         return this.scale;
      }

      private void set_VB(Vector3 i)
      {
         this.scale = i;
      }

      public QPD get_WB()
      {
         return this.details;
      }

      private void set_WB(QPD i)
      {
         this.details = i;
      }

      public CIB get_XB()
      {
         return this.extra;
      }

      private void set_XB(CIB i)
      {
         this.extra = i;
      }

      /// <summary>
      /// Picks one of NUF's getters by tier. Any tier outside the four named cases falls back to
      /// get_BB.
      /// </summary>
      public JWF YB(NUF i)
      {
         switch (this.get_OB())
         {
            case AIB.FB:
               return i.get_AB();
            case AIB.DB:
               return i.get_CB();
            case AIB.CB:
               return i.get_EB();
            case AIB.EB:
               return i.get_GB();
            default:
               return i.get_BB();
         }
      }
   }
}
