/*
 * Builds and animates a view for a named host: NS creates the node tree once, MS animates it in,
 * CP animates it out, and FR releases what NS allocated. The host name, settings and texts come
 * from the constructor and never change. The host name fills both the status bar's initial text
 * and the message MS hands to OOD. NS must run before MS or CP, because those use panel, header,
 * indicator and statusBar, which only NS assigns.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class LTF : YSF<NTF, RTE>,
                             RGB,
                             KGB,
                             QCB
   {
      private readonly string hostName;
      private readonly KUF texts;
      private readonly TDF settings;
      private TLB statusBar;
      private HM pictureMaterial;
      private OD root;
      private CHC panel;
      private JZE gameSelector;
      private TOD indicator;
      private TOD header;

      public LTF(string i,
                 TDF n,
                 KUF o) :
         base(new NTF())
      {
         this.hostName = i;
         this.settings = n;
         this.texts = o;
      }

      public override void CP(Action i)
      {
         TR.MB.FD().
             WB(0f);
         // Tweens the panel over 0.4 seconds with an ease-in curve, passing -VHG.SB where MS
         // passes null. The caller's i goes straight into the callback slot, where MS puts its own
         // lambda.
         ZH.QB(this.panel,
               null,
               iTween.EaseType.easeInQuad,
               null,
               null,
               0.4f,
               -VHG.SB,
               null,
               null,
               iTween.LoopType.none,
               i,
               null);
         // Header and indicator both get 0 and 0.4, which matches the panel's 0.4-second tween.
         this.header.XQ(
             T: 0f,
             u: 0.4f);
         this.indicator.XQ(
             T: 0f,
             u: 0.4f);
         this.OOD.GB();
         this.statusBar.MK();
      }

      protected override void MS(Action i)
      {
         var offset = UM.KB<NG>(
             NG.BB(150f),
             NG.BB(220f));
         // Uses an ease-out curve over 0.4 seconds, with offset in the slot CP leaves null. The
         // callback calls set_MLB(true) before the caller's i, so i already sees that flag set.
         ZH.QB(this.panel,
               null,
               iTween.EaseType.easeOutQuad,
               null,
               null,
               0.4f,
               null,
               NG.BB(offset),
               null,
               iTween.LoopType.none,
               () =>
               {
                  this.set_MLB(true);
                  i();
               },
               null);
         // The header gets 0.4 as T while the indicator gets 0; otherwise the two calls are the
         // same.
         this.header.VQ(
             T: 0.4f,
             u: 0.4f,
             v: true);
         this.indicator.VQ(
             T: 0f,
             u: 0.4f,
             v: true);
         TR.MB.GD().
             WB(0f);
         // The same text the status bar was built with in NS: the texts entry formatted with
         // hostName.
         var message = XJ.BB(
             this.texts.get_CB().get_IB(),
             this.hostName);
         this.OOD.KB(
             mOB: message);
         this.statusBar.NK();
      }

      /// <summary>
      /// Releases the root, indicator, game selector and picture material created in NS.
      /// </summary>
      protected override void FR()
      {
         IJ.AB(this.root);
         IJ.AB(this.indicator);
         IJ.AB(this.gameSelector);
         EM.AB(this.pictureMaterial);
      }

      protected override void NS()
      {
         // Root comes first because the panel, header and indicator all attach to it; its depth is
         // QO plus 1.
         this.root = new AI(
             N: "MiniGameSelectHostView",
             kj: EG.CB(
                 new EG(0f,
                        0f)),
             sj: this.QO + 1f);
         this.panel = this.CreatePanel();

         this.gameSelector = new JZE(
             BF: this.panel,
             sj: 5,
             KEE: this.hostName,
             TE: KVE<NTF>.VE,
             UE: KVE<NTF>.WE,
             ZDD: this.settings,
             YMB: this.texts);

         this.statusBar = new TLB(
             MUB: this.XE,
             mOB: XJ.BB(
                 this.texts.get_CB().get_IB(),
                 this.hostName),
             iX: 0.5f);
         this.pictureMaterial = new IM(
             nOE: LQ.LO.BB,
             mOB: KVE<NTF>.WE.get_GB().get_JB(),
             sj: null).LB();

         this.header = TOD.WX(
             NDD: null,
             MWB: this.texts.get_EB().get_IB(),
             IE: null,
             ZDD: 80f,
             qE: null,
             lXB: OG.BB(OG.BB(50f)),
             EDD: this.root,
             sj: 4f);

         // Attached to the header and drawn with pictureMaterial's OB, so both must exist before
         // this call.
         var picture = JVF.FB(
             this.header,
             this.pictureMaterial.OB,
             WUE.CB,
             default(IG),
             null,
             default(UnityEngine.Vector3),
             2f,
             1f,
             "Picture",
             default(MM));

         this.indicator = IVF.QB(
             j_: OG.BB(OG.BB(50f)),
             EDD: this.root,
             sj: 4f);

         // Set only after header and picture both exist, because x reads both their CN.DB: the
         // header's, minus the picture's, minus a scaled 20. y is a scaled 20.
         picture.YL = IG.LB(
             new IG(
                 this.header.CN.DB - picture.CN.DB - NG.BB(NG.BB(20f)),
                 OG.BB(OG.BB(20f))));

         ZH.PB(this.panel,
               null,
               iTween.EaseType.linear,
               null,
               null,
               iTween.LoopType.none,
               null);
      }

      private CHC CreatePanel()
      {
         // Each call builds a new material from a shader, two textures bound as _MainTex and
         // _SubTex, and _XVert set to 0.25. It then parents a panel named Panel to root, so root
         // must already exist.
         var material = new UnityEngine.Material(
             shader: LQ.LO.JO.MB);
         material.SetTexture(name: "_MainTex",
                             value: LQ.KQ.OO.MO.AB);
         material.SetTexture(name: "_SubTex",
                             value: LQ.KQ.OO.MO.DB);
         material.SetFloat(name: "_XVert",
                           value: 0.25f);
         return CHC.XR(
             kj: MG.CB(
                 new MG(
                     NB: 50f,
                     OB: 74f)),
             i_: 24,
             j_: 10,
             k_: material,
             N: "Panel",
             EDD: this.root);
      }
   }

   /// <summary>
   /// Empty disposable, used as LTF's first base type argument and as KVE's type argument in NS.
   /// </summary>
   public sealed class NTF : IDisposable
   {
      public void Dispose()
      {
      }
   }
}
