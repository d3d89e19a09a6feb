/*
 * Supplies strategy and shot objects. Factory classes return a new instance on each call. Each RUC
 * subclass sets a point OC in RC and derives ED from it with XK.LB, and WC supplies an NXB that
 * several subclasses base on SpinFactor. RC must run before MC, because MC reads ED and only RC
 * sets it. TVC tracks across calls whether a body is in the area that matches its WB, and UC does
 * nothing until YC has run. DUC.AB builds the text that the ToString overrides return.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;

   using Unity;

   using UnityEngine;

   public sealed class DUC
   {
      public DUC()
      {
      }
      /// <summary>
      /// A null c prints as "-", and any other c prints with its own ToString. Read as a .NET
      /// composite format, the pattern left-aligns a in at least 20 characters without cutting
      /// longer names, and right-aligns b in 2, so an s of 1 prints as "s: 1".
      /// </summary>
      public static string AB(string a, int b, float? c = null)
      {
         var s = c.HasValue ? c.Value.ToString() : "-";
         return JK.BB("{0,-20}  s:{1,2}  p:{2}", a, b, s);
      }
   }

   public sealed class EUC : WWB
   {
      /// <summary>
      /// Each call returns a new FUC, so every caller gets its own done flag.
      /// </summary>
      public YWB GetStrategy()
      {
         return new FUC();
      }
   }

   public sealed class FUC : YWB
   {
      private bool _played;

      /// <summary>
      /// IsStrategyDone is only ever set to true, because the setter is private and GetAction writes
      /// true, so it stays true once GetAction has run.
      /// </summary>
      public bool IsStrategyDone
      {
         get
         {
            return _played;
         }
         private set
         {
            _played = value;
         }
      }

      public Vector3 MB(Vector3 target)
      {
         return target;
      }

      public bool NB(GAD player)
      {
         return true;
      }

      /// <summary>
      /// The player and direction arguments are unused; the action comes straight from raw.OB().
      /// </summary>
      public ZHB GetAction(IYC raw, GAD player, AZC direction)
      {
         IsStrategyDone = true;
         return raw.OB();
      }

      public override string ToString()
      {
         // Passes s 1 and no p, so the text ends in "s: 1  p:-".
         return DUC.AB("Default Offensive Return Pattern", 1, default(float? ));
      }
   }

   public sealed class HUC : GUC
   {
      public IUC AB()
      {
         return new JUC();
      }
   }

   /// <summary>
   /// Works like FUC, and PB also returns the calibration's QB() result unchanged.
   /// </summary>
   public sealed class JUC : IUC, YWB
   {
      private bool _played;

      public bool IsStrategyDone
      {
         get
         {
            return _played;
         }
         private set
         {
            _played = value;
         }
      }

      public Vector3 MB(Vector3 aim)
      {
         return aim;
      }

      public bool NB(GAD player)
      {
         return true;
      }

      public ZHB GetAction(IYC raw, GAD player, AZC direction)
      {
         // IsStrategyDone becomes true on the first GetAction and stays true, since only this line
         // writes it.
         IsStrategyDone = true;
         return raw.OB();
      }

      public QUC PB(NYC calibration)
      {
         return calibration.QB();
      }

      public override string ToString()
      {
         return DUC.AB("Default Service Pattern", 1, default(float? ));
      }
   }

   /// <summary>
   /// Keeps the two values and passes them to each new LUC that LB creates.
   /// </summary>
   public sealed class KUC : VHB
   {
      private readonly float _first;

      private readonly float _replacement;

      public KUC(float first, float replacement)
      {
         _first = first;
         _replacement = replacement;
      }

      public ZHB LB()
      {
         return new LUC(_first, _replacement);
      }
   }

   public sealed class LUC : CIB
   {
      public LUC(float a, float b)
         : base("Squares", a, HYC.Any, false, b, default(float? ))
      {

      }

      /// <summary>
      /// With float arguments, Random.Range includes both ends, so the result lies from 0.8 to 1.8.
      /// </summary>
      protected override float UC()
      {
         return UnityEngine.Random.Range(0.8f, 1.8f);
      }

      private static float Depth(GAD player)
      {
         const int FIRST_SHOT = 3;
         const float REPLACEMENT_X = 4.296f;

         // FIRST_SHOT is an int, but the float upper bound selects the float overload, so the draw
         // is any value from 3 to 4.296 before scaling by -player.AC. With an AC of 1, the result
         // lies between -4.296 and -3.
         return UnityEngine.Random.Range(FIRST_SHOT, REPLACEMENT_X)*-player.AC;
      }

      protected override float VC(GAD player)
      {
         // The inherited EB is passed to GK.WB with 12 and 24; player is not used.
         var result = GK.WB(EB, 12f, 24f);
         return result;
      }

      protected override Vector3 XC(GAD player)
      {
         // x comes from UC and z from Depth. y is the fixed 2.498 that the other shots also use
         // for OC.
         return new Vector3(UC(), 2.498f, Depth(player));
      }
   }

   public sealed class PUC : MUC
   {
      /// <summary>
      /// The lambda captures the constructor arguments, so each BB call builds a new SUC from the
      /// same inputs.
      /// </summary>
      private readonly Func<SUC> _create;

      public PUC(float spin)
      {
         _create = () => new SUC(spin);
      }

      /// <summary>
      /// The two-argument SUC constructor reaches RUC's (from, to) constructor, so spin and
      /// variation are the bounds of a random SpinFactor. Example: PUC(0.2f, 0.8f) gives each SUC a
      /// SpinFactor drawn from 0.2 to 0.8.
      /// </summary>
      public PUC(float spin, float variation)
      {
         _create = () => new SUC(spin, variation);
      }

      public QUC BB()
      {
         return _create();
      }
   }

   /// <summary>
   /// Subclasses fill OC and ED in RC, and MC and PC turn that state into objects for the
   /// follow-through. OC and ED stay null until RC runs.
   /// </summary>
   public abstract class RUC : QUC, YHB, XHB
   {
      protected readonly float SpinFactor;

      private readonly string _name;

      private Vector3? _bounce;

      private Vector3? _underarm;

      protected RUC(string name)
      {
         _name = name;
         // CVC uses this constructor, so every CVC has a SpinFactor of 1.
         SpinFactor = 1f;
      }

      protected RUC(float spin, string name)
      {
         SpinFactor = spin;
         _name = name;
      }

      protected RUC(float from, float to, string name)
      {
         // Each instance draws its own value, so two shots from the same factory can differ.
         SpinFactor = UnityEngine.Random.Range(from, to);
         _name = name;
      }

      public Vector3? OC
      {
         get
         {
            return _bounce;
         }
         protected set
         {
            _bounce = value;
         }
      }

      public Vector3? ED { get { return _underarm; } protected set { _underarm = value; } }

      public float? NC { get { return null; } }

      public abstract Vector3 ZC(int player);

      /// <summary>
      /// Keeps only x from ZC and replaces y with 3 and z with 4.8 times player, so a player of -1
      /// gives a z of -4.8.
      /// </summary>
      public virtual Vector3 YC(int player)
      {
         var v = ZC(player);
         return new Vector3(v.x, 3f, 4.8f*player);
      }

      public BKB MC()
      {
         // If RC has not run, TL.JB receives the message and AD() still runs with ED unset.
         if (!ED.HasValue)
            TL.JB("No shot has been played so no force can be passed to the follow through.");

         return AD();
      }

      public NXB PC(GAD player, Vector3 aim)
      {
         // The aim argument is ignored; only player.AC reaches WC.
         return WC(player.AC);
      }

      public SXB QC(int player)
      {
         return null;
      }

      public abstract Vector3 RC(Vector3 from, int player, AZC direction, GAD state);

      public override string ToString()
      {
         // The format shows SpinFactor with one decimal in a width of 3, so a SpinFactor of 1
         // appears as "1.0".
         return JK.BB("{0}  ({1,3:F1})", _name, SpinFactor);
      }

      protected abstract BKB AD();

      /// <summary>
      /// Shots that do not override WC, such as CVC and GVC, get a plain RCD.
      /// </summary>
      protected virtual NXB WC(int player)
      {
         return new RCD();
      }
   }

   public sealed class SUC : RUC
   {
      private static string _label;

      public SUC(float spin) : base(spin, "Backhand Cross Court Slice")
      {
      }

      public SUC(float spin, float variation) : base(spin, variation, "Backhand Cross Court Slice")
      {
      }

      public override Vector3 ZC(int player)
      {
         var start = VED.FED.EED.BB(player);
         // The offset is 2.5 times player, so its sign follows player. GVC, KVC and OVC use
         // -player instead, and SVC uses a fixed 2.5.
         return LK.HB(start, 2.5f*player);
      }

      public override Vector3 RC(Vector3 from, int player, AZC direction, GAD state)
      {
         // OC must be set first, because ED is computed from OC.Value with 0.25 as XK.LB's third
         // argument, and MC later reads ED.
         OC = new Vector3(0.098f, 2.498f, 2.564f*player);
         ED = XK.LB(from, OC.Value, 0.25f);

         return ED.Value;
      }

      protected override BKB AD()
      {
         return new WDD(ED);
      }

      protected override NXB WC(int player)
      {
         // Example: a SpinFactor of 0.25 gives 1 - 0.5 = 0.5 as GK.FB's first argument, and the
         // GK.FB result is then scaled by -2.5.
         var strength = GK.WB(SpinFactor, 0.6f, 1f);
         var drift = GK.FB(1f - SpinFactor*2f, 0f)*-2.5f;
         return new UVC(0.1f,
                        strength,
                        player,
                        drift,
                        new Vector3(1.2f, 0f, -0.15f));
      }
   }

   public sealed class VUC : MUC
   {
      private readonly Func<WUC> _create;

      public VUC(float spin)
      {
         _create = () => new WUC(spin);
      }

      public VUC(float spin, float variation)
      {
         _create = () => new WUC(spin, variation);
      }

      public QUC BB()
      {
         return _create();
      }
   }

   public sealed class WUC : RUC
   {
      private static string _label;

      public WUC(float spin) : base(spin, "Backhand Down The Line")
      {
      }

      public WUC(float spin, float variation) : base(spin, variation, "Backhand Down The Line")
      {
      }

      public override Vector3 ZC(int player)
      {
         var start = VED.FED.EED.BB(player);
         return LK.HB(start, 2.5f*player);
      }

      public override Vector3 RC(Vector3 from, int player, AZC direction, GAD state)
      {
         // Only z depends on SpinFactor, through GK.WB with 1.84 and 2.44. x is fixed at 1.209,
         // and both are signed by player.
         var depth = GK.WB(SpinFactor, 1.84f, 2.44f);
         OC = new Vector3(1.209f*player, 2.498f, depth*player);
         ED = XK.LB(from, OC.Value, 0.25f);

         return ED.Value;
      }

      protected override BKB AD()
      {
         return new WDD(ED);
      }

      protected override NXB WC(int player)
      {
         // The value based on SpinFactor goes fourth, after player, and the second argument is
         // fixed at 1; SUC uses the opposite placement.
         var strength = GK.WB(SpinFactor, 3f, 4.5f);
         return new UVC(0.1f,
                        1f,
                        player,
                        strength,
                        new Vector3(0.7f, 0f, 0.2f));
      }
   }

   public sealed class ZUC : MUC
   {
      private readonly Func<AVC> _create;

      public ZUC(float spin)
      {
         _create = () => new AVC(spin);
      }

      public ZUC(float spin, float variation)
      {
         _create = () => new AVC(spin, variation);
      }

      public QUC BB()
      {
         return _create();
      }
   }

   public sealed class AVC : RUC
   {
      private static string _label;

      public AVC(float spin) : base(spin, "Backhand Cross Court")
      {
      }

      public AVC(float spin, float variation) : base(spin, variation, "Backhand Cross Court")
      {
      }

      public override Vector3 ZC(int player)
      {
         var start = VED.FED.EED.BB(player);
         return LK.HB(start, 2.5f*player);
      }

      public override Vector3 RC(Vector3 from, int player, AZC direction, GAD state)
      {
         // x and z use the same GK.WB pairs as KVC, except that x is positive here.
         var x = GK.WB(SpinFactor, 1.539f, 1.363f);
         var z = GK.WB(SpinFactor, 3.119f, 2.701f);

         OC = new Vector3(x*player, 2.498f, z*player);
         ED = XK.LB(from, OC.Value, 0.2f);

         return ED.Value;
      }

      protected override BKB AD()
      {
         return new WDD(ED);
      }

      protected override NXB WC(int player)
      {
         // The pair runs from 1 down to 0, and the fixed -3.5 mirrors KVC's 3.5.
         var strength = GK.WB(SpinFactor, 1f, 0f);
         return new UVC(0.1f,
                        strength,
                        player,
                        -3.5f,
                        new Vector3(0f, 0.3f, 0f),
                        null,
                        null,
                        new Vector3(0f, 1.1f, 0.7f));
      }
   }

   public sealed class BVC : MUC
   {
      public QUC BB()
      {
         // The int overload excludes the upper bound, so r runs from 0 to 4 and each of the five
         // presets has a 1 in 5 chance; the default branch covers 4.
         int r = UnityEngine.Random.Range(0, 5);
         switch (r)
         {
            case 0:
               return CB();
            case 1:
               return DB();
            case 2:
               return EB();
            case 3:
               return FB();
            default:
               return GB();
         }
      }

      private static CVC CB()
      {
         return new CVC("A", -1.5f, 2.924f, 2.5f);
      }

      private static CVC DB()
      {
         return new CVC("B", -1.8f, 2.7f, 2.9f);
      }

      private static CVC EB()
      {
         return new CVC("C", -1.2f, 2.7f, 2.1f);
      }

      private static CVC FB()
      {
         return new CVC("D", -1.1f, 2.65f, 1.8f);
      }

      private static CVC GB()
      {
         return new CVC("E", -1f, 2.8f, 1.6f);
      }
   }

   public sealed class CVC : RUC
   {
      private readonly float _offset;

      private readonly float _x;

      private readonly float _z;

      /// <summary>
      /// The name-only RUC constructor gives a SpinFactor of 1 and labels such as "Squares Serve
      /// A".
      /// </summary>
      public CVC(string n, float x, float z, float s) : base("Squares Serve " + n)
      {
         _x = x;
         _z = z;
         _offset = s;
      }

      public override Vector3 ZC(int player)
      {
         var start = VED.FED.EED.BB(player);
         // The offset is negated against player, so preset A with a player of 1 gives -2.5 as
         // LK.HB's second argument.
         return LK.HB(start, _offset*-player);
      }

      public override Vector3 RC(Vector3 from, int player, AZC direction, GAD state)
      {
         // x is used as given, while z is multiplied by player, so only z flips with the sign of
         // player.
         OC = new Vector3(_x, 2.498f, _z*player);
         ED = XK.LB(from, OC.Value, 0.2f);

         return ED.Value;
      }

      protected override BKB AD()
      {
         return new WDD(ED);
      }
   }

   public sealed class FVC : MUC
   {
      private readonly Func<GVC> _create;

      public FVC(float spin)
      {
         _create = () => new GVC(spin);
      }

      public FVC(float spin, float variation)
      {
         _create = () => new GVC(spin, variation);
      }

      public QUC BB()
      {
         return _create();
      }
   }

   public sealed class GVC : RUC
   {
      private static string _label;

      public GVC(float spin) : base(spin, "Forehand Random Straight")
      {
      }

      public GVC(float spin, float variation) : base(spin, variation, "Forehand Random Straight")
      {
      }

      public override Vector3 ZC(int player)
      {
         var start = VED.FED.EED.BB(player);
         return LK.HB(start, 2.5f*-player);
      }

      public override Vector3 RC(Vector3 from, int player, AZC direction, GAD state)
      {
         // Each RC call draws a new x from -2.2 to -1.76, so repeated calls on one GVC give
         // different points.
         var x = UnityEngine.Random.Range(-2.2f, -1.76f);
         var depth = GK.WB(SpinFactor, 2.74f, 3.2f);

         OC = new Vector3(x*player, 2.498f, depth*player);
         ED = XK.LB(from, OC.Value, 0.2f);
         return ED.Value;
      }

      protected override BKB AD()
      {
         return new WDD(ED);
      }
   }

   public sealed class JVC : MUC
   {
      private readonly Func<KVC> _create;

      public JVC(float spin)
      {
         _create = () => new KVC(spin);
      }

      public JVC(float spin, float variation)
      {
         _create = () => new KVC(spin, variation);
      }

      public QUC BB()
      {
         return _create();
      }
   }

   public sealed class KVC : RUC
   {
      private static string _label;

      public KVC(float spin) : base(spin, "Forehand Cross Court")
      {
      }

      public KVC(float spin, float variation) : base(spin, variation, "Forehand Cross Court")
      {
      }

      public override Vector3 ZC(int player)
      {
         var start = VED.FED.EED.BB(player);
         return LK.HB(start, 2.5f*-player);
      }

      public override Vector3 RC(Vector3 from, int player, AZC direction, GAD state)
      {
         var x = GK.WB(SpinFactor, -1.539f, -1.363f);
         var z = GK.WB(SpinFactor, 3.119f, 2.701f);

         OC = new Vector3(x*player, 2.498f, z*player);
         ED = XK.LB(from, OC.Value, 0.2f);

         return ED.Value;
      }

      protected override BKB AD()
      {
         return new WDD(ED);
      }

      protected override NXB WC(int player)
      {
         var strength = GK.WB(SpinFactor, 1f, 0f);
         return new UVC(0.1f,
                        strength,
                        player,
                        3.5f,
                        new Vector3(0f, 0.3f, 0f),
                        null,
                        null,
                        new Vector3(0f, 1.1f, 0.7f));
      }
   }

   public sealed class NVC : MUC
   {
      private readonly Func<OVC> _create;

      public NVC(float spin)
      {
         _create = () => new OVC(spin);
      }

      public NVC(float spin, float variation)
      {
         _create = () => new OVC(spin, variation);
      }

      public QUC BB()
      {
         return _create();
      }
   }

   public sealed class OVC : RUC
   {
      private static string _label;

      public OVC(float spin) : base(spin, "Forehand Varied")
      {
      }

      public OVC(float spin, float variation) : base(spin, variation, "Forehand Varied")
      {
      }

      public override Vector3 ZC(int player)
      {
         var start = VED.FED.EED.BB(player);
         return LK.HB(start, 2.5f*-player);
      }

      public override Vector3 RC(Vector3 from, int player, AZC direction, GAD state)
      {
         // This point is fixed and does not use SpinFactor; only WC varies with it.
         OC = new Vector3(-1.472f*player, 2.498f, 2.392f*player);
         ED = XK.LB(from, OC.Value, 0.25f);

         return ED.Value;
      }

      protected override BKB AD()
      {
         return new WDD(ED);
      }

      protected override NXB WC(int player)
      {
         // The two pairs run in opposite directions: -0.5 to 1 for strength and 3.5 to -3.5 for
         // drift.
         var strength = GK.WB(SpinFactor, -0.5f, 1f);
         var drift = GK.WB(SpinFactor, 3.5f, -3.5f);
         return new UVC(0.1f,
                        strength,
                        player,
                        drift,
                        new Vector3(-0.65f, 0f, 0f));
      }
   }

   public sealed class RVC : MUC
   {
      private readonly Func<SVC> _create;

      public RVC(float spin)
      {
         _create = () => new SVC(spin);
      }

      public RVC(float spin, float variation)
      {
         _create = () => new SVC(spin, variation);
      }

      public QUC BB()
      {
         return _create();
      }
   }

   public sealed class SVC : RUC
   {
      private static string _label;

      public SVC(float spin) : base(spin, "Forehand Side Slice")
      {
      }

      public SVC(float spin, float variation) : base(spin, variation, "Forehand Side Slice")
      {
      }

      public override Vector3 ZC(int player)
      {
         var start = VED.FED.EED.BB(player);
         // The offset is a fixed 2.5 with no player factor, and x in RC is also a fixed 1.844
         // without player.
         return LK.HB(start, 2.5f);
      }

      public override Vector3 RC(Vector3 from, int player, AZC direction, GAD state)
      {
         var z = GK.WB(SpinFactor, 2.32f, 3f);

         OC = new Vector3(1.844f, 2.498f, z*player);
         ED = XK.LB(from, OC.Value, 0.22f);

         return ED.Value;
      }

      protected override BKB AD()
      {
         return new WDD(ED);
      }

      protected override NXB WC(int player)
      {
         // Every value here is fixed, so SpinFactor affects this shot only through z in RC.
         return new UVC(0.1f,
                        1f,
                        player,
                        -3.5f,
                        new Vector3(-0.45f, 0f, 0f));
      }
   }

   /// <summary>
   /// Keeps two flags across TC calls: _inside records whether the body has been seen in the area
   /// that matches WB, and _ready, set by YC, lets UC act.
   /// </summary>
   public abstract class TVC : BKC
   {
      protected readonly int WB;

      private bool _inside;

      private bool _ready;

      protected abstract void WC(Vector3 position);

      protected abstract void XC(Vector3 position);

      protected TVC(float min, int s) : base(min)
      {
         this.WB = s;
      }

      protected override void TC(FJD body)
      {
         base.TC(body);

         int player = this.WB;
         // GK.RB receives DD().z and its result is compared with WB. For example, with a WB of 1
         // the body counts as inside only when GK.RB returns 1.
         bool inArea = GK.RB(this.DD().z) == player;
         bool outside = !inArea;
         if (inArea && !this._inside)
         {
            this._inside = true;
            // The cast requires body to be a QD; any other FJD throws InvalidCastException.
            this.XC(((QD)body).WL.BB);
         }
         else if (inArea && this._inside)
         {
            // Being inside after entry and being outside before any entry both lead to RC().
            this.RC();
         }
         else if (outside && !this._inside)
         {
            this.RC();
         }
         else if (outside && this._inside)
         {
            // _inside is already true on this branch, so it stays true, and each later call that
            // finds the body outside repeats WC and YC.
            this._inside = true;
            this.WC(((QD)body).WL.BB);
            this.YC();
         }
      }

      protected override void UC(int player, Vector3 where)
      {
         // Until YC has run once, every UC call is ignored.
         if (!this._ready)
            return;

         if (this.ZC(player))
            this.RC();
      }

      protected virtual void YC()
      {
         this._ready = true;
      }

      protected virtual bool ZC(int p)
      {
         // With this default, a p of 3 gives false and a p of 4 gives true.
         return p > 3;
      }
   }
}
