/*
 * Builds and drives a glass-table scoreboard. FGE is created only through TB. It loads the table,
 * assigns materials to its parts, and owns an NGE for scores and an RGE for the timer; its MB to
 * PB methods tween the frozen parts. NGE holds a left IGE and a right JGE, both built on HGE, plus
 * an LGE bar. Each score change redraws that side's digits and then the bar from both scores. OGE
 * loads the target set and builds EGE targets with their multiplier text.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using UnityEngine;
	using Lanrimex.Unity.Core;

	public sealed class FGE : MZ, IDisposable
	{
		private static OD tableTop;
		private readonly HM glassMaterial;
		private readonly HM frameMaterial;
		private readonly OD frozenFront;
		private readonly HM frozenMaterial;
		private readonly OD frozenOpponentSide;
		private readonly HM opponentFrozenMaterial;
		private readonly HM midPointMaterial;
		private readonly OD frozenPlayerSide;
		private readonly NGE scores;
		private readonly RGE timer;

		private FGE()
		{
			// tableTop is static, so every FGE shares it; Dispose reaches the table through this
			// field.
			tableTop = LQ.CO.ZN.XN.BB.BB( null, null, null, null, "GlassTable Top", null, null, true );
			YJ.JB(tableTop, 180f);

			this.frameMaterial = new IM(LQ.LO.PB, LQ.KQ.LP.CB).LB();
			this.glassMaterial = new IM(LQ.LO.JO.EB, LQ.KQ.LP.AB).LB();
			this.frozenMaterial = new IM(LQ.LO.BB, LQ.KQ.LP.DB).LB();
			this.opponentFrozenMaterial = new IM(LQ.LO.BB, LQ.KQ.LP.DB).LB();
			this.midPointMaterial = new IM(LQ.LO.BB, LQ.KQ.LP.FB).LB();
			this.midPointMaterial.PB = WCC.BB + 10;
			this.frameMaterial.PB = WCC.BB + 5;
			this.glassMaterial.PB = WCC.BB + 5;
			this.opponentFrozenMaterial.PB = WCC.BB + 5;
			// frozenMaterial gets a fixed 3100, while the other materials use offsets from WCC.BB.
			this.frozenMaterial.PB = 3100;

			this.glassMaterial.OB.SetTexture( "_Cube", LQ.IN.CB );
			this.glassMaterial.RB( "_RimPower", 0f );
			this.glassMaterial.RB( "_ReflMix", 0.3f );

			// frozenFront and frozenPlayerSide share frozenMaterial; the opponent side uses
			// opponentFrozenMaterial.
			this.frozenFront = FK.DB( FK.HB(tableTop, "frozenFront"), frozenMaterial );
			this.frozenPlayerSide = FK.DB( FK.HB(tableTop, "frozenPlayerSide"), this.frozenMaterial );
			this.frozenOpponentSide = FK.DB( FK.HB(tableTop, "frozenOpponentSide"), opponentFrozenMaterial );
			// All three frozen parts start at 0. MB and NB later tween them up, and OB and PB
			// tween them back to 0.
			NJ.VB( this.frozenFront, 0f, false );
			NJ.VB( this.frozenPlayerSide, 0f, false );
			NJ.VB( this.frozenOpponentSide, 0f, false );

			FK.DB( FK.HB(tableTop, "posts"), frameMaterial );
			FK.DB( FK.HB(tableTop, "clips"), frameMaterial );
			FK.DB( FK.HB(tableTop, "glassFront"), glassMaterial );
			FK.DB( FK.HB(tableTop, "glassBack"), glassMaterial );

			FK.DB( FK.HB(tableTop, "midPointMark"), midPointMaterial );

			this.scores = new NGE( tableTop );
			this.timer = new RGE( FK.HB(tableTop, "digitalTimer") );
		}

		public static FGE TB( LAD settings )
		{
			// XBD.PC runs before the constructor, so it comes before the table is loaded.
			XBD.PC( 17, settings.HD );
			return new FGE();
		}

		public void LB( int first, int second )
		{
			TR.MB.ZB()
				.WB(0f);
			OJ.AB( this.timer.GB(first, second) );
		}

		public void Dispose()
		{
			// Disposes the table and the score set, and calls MB on each of the five materials.
			tableTop.Dispose();
			frameMaterial.MB();
			this.frozenMaterial.MB();
			this.glassMaterial.MB();
			this.opponentFrozenMaterial.MB();
			this.midPointMaterial.MB();
			this.scores.Dispose();
		}

		public void MB()
		{
			TR.MB.CC().WB(0f);
			// The front goes to 0.9 and the player side to 1 with the same tween settings; OB
			// returns both to 0.
			NJ.EB( this.frozenFront, 0.9f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.4f, null, null );
			NJ.EB( this.frozenPlayerSide, 1f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.4f, null, null );
		}

		public void NB()
		{
			TR.MB.CC().WB(0f);
			// Only the opponent side goes to 0.7; PB returns it to 0.
			NJ.EB( this.frozenOpponentSide, 0.7f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.4f, null, null );
		}

		public void OB()
		{
			TR.MB.AC().WB(0f);
			NJ.EB( this.frozenFront, 0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.4f, null, null );
			NJ.EB( this.frozenPlayerSide, 0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.4f, null, null );
		}

		public void PB()
		{
			TR.MB.AC().WB(0f);
			NJ.EB( this.frozenOpponentSide, 0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.4f, null, null );
		}

		/// <summary>
		/// QB feeds the left score and RB the right one; each also recomputes the bar.
		/// </summary>
		public void QB( uint score )
		{
			this.scores.FB(score);
		}

		public void RB( uint score )
		{
			this.scores.GB(score);
		}

		public void SB( int value )
		{
			this.timer.HB(value);
		}
	}

	/// <summary>
	/// Base for a five-digit score. DB records which glyph set the digits show: MGE.AB uses TQ.AB
	/// and MGE.BB uses TQ.BB. KB and LB switch every digit to one set and skip the work when that
	/// set is already active.
	/// </summary>
	public class HGE
	{
		/// <summary>
		/// Static layout cursor shared by every HGE and GGE. Each GGE constructor sets it, each IB
		/// override resets it to the start offset, and each placed digit moves it by that digit's
		/// width.
		/// </summary>
		protected static float AB;
		/// <summary>
		/// Static and reassigned by each constructor, so all instances use the material passed
		/// last.
		/// </summary>
		private static HM digitMaterial;
		protected readonly GGE[] CB;
		protected NGE.MGE DB;
		private uint score;

		protected HGE( HM material )
		{
			digitMaterial = material;
			this.CB = new GGE[5];
		}

		public uint JB
		{
			get { return this.score; }
			protected set { this.score = value; }
		}

		/// <summary>
		/// The base version does nothing; IGE and JGE override it.
		/// </summary>
		[JF]
		public virtual void IB( uint value )
		{
		}

		[JF]
		public void KB()
		{
			if( this.DB == NGE.MGE.AB )
			{
				return;
			}
			
			PJ.AB<GGE>(CB, ShowPrimary);
			this.DB = NGE.MGE.AB;
		}

		[JF]
		public void LB()
		{
			if( this.DB == NGE.MGE.BB )
			{
				return;
			}

			PJ.AB<GGE>(CB, ShowSecondary);
			this.DB = NGE.MGE.BB;
		}

		private static void ShowPrimary( GGE digit )
		{
			digit.HB();
		}

		private static void ShowSecondary( GGE digit )
		{
			digit.IB();
		}

		protected sealed class GGE
		{
			private readonly LL digit;
			private int current;

			public GGE( float offset, OD parent, MM anchor, OH glyph, string name, bool visible )
			{
				HGE.AB = offset;
				this.digit = this.CreateDigit( parent, glyph, anchor, new IG(HGE.AB, 0.29f), name, visible );
			}

			/// <summary>
			/// DB and EB lower HGE.AB after placing the digit, while FB and GB raise it. DB and FB
			/// use TQ.AB glyphs; EB and GB use TQ.BB glyphs.
			/// </summary>
			public void DB( int number )
			{
				this.current = number;
				this.PlaceAndStepBack( TQ.AB(number) );
			}

			public void EB( int number )
			{
				this.current = number;
				this.PlaceAndStepBack( TQ.BB(number) );
			}

			public void FB( int number )
			{
				this.current = number;
				this.PlaceAndStepForward( TQ.AB(number) );
			}

			public void GB( int number )
			{
				this.current = number;
				this.PlaceAndStepForward( TQ.BB(number) );
			}

			/// <summary>
			/// HB and IB redraw the stored number in one glyph set without moving the digit.
			/// </summary>
			public void HB()
			{
				OH glyph = TQ.AB( this.current );
				this.SetGlyph(glyph);
			}

			public void IB()
			{
				OH glyph = TQ.BB( this.current );
				this.SetGlyph(glyph);
			}

			private void SetGlyph( OH glyph )
			{
				this.digit.HS = glyph;
				// Scale follows the glyph's HB.DB and HB.CB, each divided by NG.BB(NG.BB(2f)) and
				// multiplied by 0.02, so a wider glyph gets a wider digit.
				this.digit.FM = new Vector3( (glyph.HB.DB / (float)NG.BB(NG.BB(2f))) * 0.02f, (glyph.HB.CB / (float)NG.BB(NG.BB(2f))) * 0.02f );
			}

			private LL CreateDigit( OD parent, OH glyph, MM anchor, IG position, string name, bool visible )
			{
				var created = LL.XR( HGE.digitMaterial.OB, glyph, TNC.AB, name, position, null, 0f, parent, 1f, anchor, 1f );
				created.ZL = ZJ.KB(new Vector3( 0f, 0f, 180f ));
				created.FM = new Vector3( (glyph.HB.DB / (float)NG.BB(NG.BB(2f))) * 0.02f, (glyph.HB.CB / (float)NG.BB(NG.BB(2f))) * 0.02f );
				// visible is true only for Digit 0 in both CreateDigits methods, so the other
				// slots start with KM false until Place sets it.
				created.KM = visible;
				return created;
			}

			private void PlaceAndStepBack( OH glyph )
			{
				this.Place(glyph);
				// The step uses the same formula as the x scale, so the next digit starts one
				// glyph width along.
				HGE.AB -= (glyph.HB.DB / (float)NG.BB(NG.BB(2f))) * 0.02f;
			}

			private void PlaceAndStepForward( OH glyph )
			{
				this.Place(glyph);
				HGE.AB += (glyph.HB.DB / (float)NG.BB(NG.BB(2f))) * 0.02f;
			}

			private void Place( OH glyph )
			{
				this.SetGlyph(glyph);
				// The cursor is read before the step, so the first digit sits exactly at the start
				// offset.
				YJ.AB(this.digit, HGE.AB);
				this.digit.KM = true;
			}
		}
	}

	public sealed class IGE : HGE
	{
		public IGE( OD table, HM material ) : base(material)
		{
			// Starts in MGE.AB mode to match the TQ.AB glyphs CreateDigits uses; JGE starts in
			// MGE.BB with TQ.BB glyphs.
			this.DB = NGE.MGE.AB;
			OD scoreNode = FK.HB(table, "scores/scoreLeft");
			FK.NB<MeshRenderer>(scoreNode);
			this.CreateDigits(scoreNode);
		}

		/// <summary>
		/// Writes the score left to right from 2.35. For 42, CB[0] gets 4 at 2.35; AB then drops by
		/// that glyph's width and CB[1] gets 2 there. There are five slots, so the value must stay
		/// below 100000.
		/// </summary>
		public override void IB( uint value )
		{
			this.JB = value;
			HGE.AB = 2.35f;
			string digits = this.JB.ToString();
			for( int index = 0; index < digits.Length; index++ )
			{
				if( this.DB == NGE.MGE.AB )
				{
					this.CB[index].DB( Int32.Parse(digits[index].ToString()) );
					continue;
				}

				this.CB[index].EB( Int32.Parse(digits[index].ToString()) );
			}
		}

		private void CreateDigits( OD parent )
		{
			// Every digit starts at 2.35 showing 0; each GGE constructor call also resets HGE.AB.
			this.CB[0] = new GGE( 2.35f, parent, MM.CC, TQ.AB( 0 ), "Digit 0", true );
			this.CB[1] = new GGE( 2.35f, parent, MM.CC, TQ.AB( 0 ), "Digit 1", false );
			this.CB[2] = new GGE( 2.35f, parent, MM.CC, TQ.AB( 0 ), "Digit 2", false );
			this.CB[3] = new GGE( 2.35f, parent, MM.CC, TQ.AB( 0 ), "Digit 3", false );
			this.CB[4] = new GGE( 2.35f, parent, MM.CC, TQ.AB( 0 ), "Digit 4", false );
		}
	}

	public sealed class JGE : HGE
	{
		public JGE( OD table, HM material ) : base(material)
		{
			this.DB = NGE.MGE.BB;
			OD scoreNode = FK.HB(table, "scores/scoreRight");
			FK.NB<MeshRenderer>(scoreNode);
			this.CreateDigits(scoreNode);
		}

		/// <summary>
		/// Walks the digit string from its last character, starting at -2.35 and raising AB. For
		/// 42, CB[1] gets 2 at -2.35, then CB[0] gets 4 one glyph width further on.
		/// </summary>
		public override void IB( uint value )
		{
			this.JB = value;
			HGE.AB = -2.35f;
			string digits = this.JB.ToString();
			for( int index = digits.Length - 1; index >= 0; index-- )
			{
				if( this.DB == NGE.MGE.AB )
				{
					this.CB[index].FB( Int32.Parse(digits[index].ToString()) );
					continue;
				}

				this.CB[index].GB( Int32.Parse(digits[index].ToString()) );
			}
		}

		private void CreateDigits( OD parent )
		{
			this.CB[0] = new GGE( -2.35f, parent, MM.OC, TQ.BB( 0 ), "Digit 0", true );
			this.CB[1] = new GGE( -2.35f, parent, MM.OC, TQ.BB( 0 ), "Digit 1", false );
			this.CB[2] = new GGE( -2.35f, parent, MM.OC, TQ.BB( 0 ), "Digit 2", false );
			this.CB[3] = new GGE( -2.35f, parent, MM.OC, TQ.BB( 0 ), "Digit 3", false );
			this.CB[4] = new GGE( -2.35f, parent, MM.OC, TQ.BB( 0 ), "Digit 4", false );
		}
	}

	public sealed class LGE
	{
		private readonly OD green;
		private readonly BarEnds leftEnds;
		private readonly OD red;
		private readonly BarEnds rightEnds;

		public LGE( OD bar, HM material )
		{
			ApplyMaterial( bar, material );
			this.green = FK.HB(bar, "percentageGreen");
			this.red = FK.HB(bar, "percentageRed");
			this.leftEnds = new BarEnds( bar, "percentageEndLeftGreen", "percentageEndLeftRed" );
			this.rightEnds = new BarEnds( bar, "percentageEndsRightGreen", "percentageEndsRightRed" );
			// FB(0, 0) starts the bar at an even split, because GetShare returns 0.5 for a zero
			// total.
			this.FB( 0, 0 );
		}

		private static void ApplyMaterial( OD bar, HM material )
		{
			// Only direct children with a MeshRenderer get the material; deeper descendants are
			// not visited.
			for( int index = 0; index < bar.TL.transform.childCount; index++ )
			{
				Transform child = bar.TL.transform.GetChild( index );

				if( child.GetComponent<MeshRenderer>() )
				{
					child.GetComponent<MeshRenderer>()
						.material = material.OB;
				}
			}
		}

		/// <summary>
		/// Green is scaled to the left share and red to the rest; 3 and 1 give 0.75 and 0.25. Below
		/// 1, the left ends show green and the right ends red. At 1, both ends show green. At 0,
		/// both ends show red, which overrides the earlier left green call.
		/// </summary>
		public void FB( uint left = 0, uint right = 0 )
		{
			float share = this.GetShare( left, right );
			float rest = 1f - share;
			NJ.UB( this.green, null, new Vector3( share, 1f, 1f ), 0.2f, global::iTween.EaseType.linear );
			NJ.UB( this.red, null, new Vector3( rest, 1f, 1f ), 0.2f, global::iTween.EaseType.linear );

			if( share < 1f )
			{
				this.leftEnds.ShowGreen(0f);
			}
			else if( share >= 1f )
			{
				this.rightEnds.ShowGreen(0.2f);
				this.leftEnds.ShowGreen(0.2f);
			}

			if( share < 1f && rest < 1f )
			{
				this.rightEnds.ShowRed(0f);
				return;
			}

			if( share < 1f && rest >= 1f )
			{
				this.rightEnds.ShowRed(0.2f);
				this.leftEnds.ShowRed(0.2f);
			}
		}

		/// <summary>
		/// A zero total returns 0.5 instead of dividing by zero; otherwise the result is left
		/// divided by the total.
		/// </summary>
		private float GetShare( uint left, uint right )
		{
			uint total = left + right;

			if( total == 0u )
			{
				return 0.5f;
			}

			return left / (float)total;
		}

		private sealed class BarEnds
		{
			private readonly OD greenEnd;
			private readonly OD redEnd;

			public BarEnds( OD bar, string greenName, string redName )
			{
				this.greenEnd = FK.HB(bar, greenName);
				this.redEnd = FK.HB(bar, redName);
			}

			/// <summary>
			/// Each call applies SM to one end and RM to the other with the same duration.
			/// </summary>
			public void ShowGreen( float duration = 0f )
			{
				this.greenEnd.SM(duration);
				this.redEnd.RM(duration);
			}

			public void ShowRed( float duration = 0f )
			{
				this.redEnd.SM(duration);
				this.greenEnd.RM(duration);
			}
		}
	}

	public sealed class NGE : IDisposable
	{
		private static HM digitMaterial;
		private readonly IGE leftScore;
		private readonly JGE rightScore;
		private readonly LGE bar;
		private readonly HM barMaterial;

		public NGE( OD table )
		{
			// digitMaterial is static and replaced by each NGE; both score sides receive it.
			digitMaterial = new IM( LQ.LO.AB, LQ.KQ.OO.QD ).LB();
			this.barMaterial = new IM( LQ.LO.AB, LQ.KQ.LP.EB ).LB();
			// The bar material's PB is raised by 56 above the value IM gave it.
			this.barMaterial.PB += 56;
			this.bar = new LGE( FK.HB(table, "percentageBar"), this.barMaterial );
			this.leftScore = new IGE( table, digitMaterial );
			this.rightScore = new JGE( table, digitMaterial );
		}

		public void Dispose()
		{
			EM.AB<HM>(digitMaterial);
			EM.AB<HM>(this.barMaterial);
		}

		public void FB( uint score )
		{
			this.leftScore.IB(score);
			this.UpdateBar();
		}

		public void GB( uint score )
		{
			this.rightScore.IB(score);
			this.UpdateBar();
		}

		/// <summary>
		/// Reads both sides' stored JB values, so the side that was not just updated still counts.
		/// </summary>
		private void UpdateBar()
		{
			this.bar.FB( this.leftScore.JB, this.rightScore.JB );
		}

		/// <summary>
		/// Glyph mode stored in HGE.DB; AB = 0 is the field default.
		/// </summary>
		public enum MGE : int
		{
			AB = 0,
			BB = 1
		}
	}

	public sealed class OGE : EN
	{
		private readonly OD targets;

		public OGE( RC owner ) : base(owner)
		{
			this.targets = IJ.BB<OD>( LQ.CO.ZN.XN.CB.BB( null, null, null, null, "GlassTable Targets", null, null, true ), this );
			YJ.DB( this.targets, 0f, 4.25f, 0f );

			// target_25 is cloned so that two such targets exist. The renames give KW and LW
			// distinct names to look up, and the copy is reparented next to the original.
			Transform original = this.targets.TL.transform.FindChild( "target_25" );
			Transform copy = UnityEngine.Object.Instantiate<Transform>(original);
			original.name = "target_25_1";
			copy.name = "target_25_2";
			copy.parent = original.parent;

			FK.HB( this.targets, "target_ice" ).RM(0f);
		}

		/// <summary>
		/// Builds a root at x -0.4 and the given height under parent, holding a value text and an
		/// "x" sign that both get the same scale.
		/// </summary>
		private static PGE CreateMultiplier( OD parent, float height, Vector3 scale )
		{
			var root = new AI( "Multiplier", null, null, parent, null, 0f );
			root.YL = new Vector3( -0.4f, height, 0f );
			root.ZL = ZJ.KB(Vector3.zero);
			root.FM = Vector3.one;

			var valueText = DBC.XR( "value", string.Empty, null, LQ.JN.CB, NG.BB(NG.BB(40f)), root, new IG(0f, 0f), null, 1f + DBC.JU(0.1f), 0f, Color.white, null, null, null, LAC.IB, CBC.CB, EBC.AB, null, null, null, null, null, null, null, null, null, TNC.AB, false );
			valueText.ZL = ZJ.KB(Vector3.zero);
			valueText.FM = scale;

			var signText = DBC.XR( "x", "x", null, LQ.JN.CB, NG.BB(NG.BB(25f)), root, new IG(0f, -0.054f), null, 1f + DBC.JU(0.1f), 0f, Color.white, null, null, null, LAC.GB, CBC.AB, EBC.AB, null, null, null, null, null, null, null, null, null, TNC.AB, false );
			signText.ZL = ZJ.KB(Vector3.zero);
			signText.FM = scale;

			var multiplier = new PGE( root, signText, valueText );
			return multiplier;
		}

		public DDE IW( Action onComplete )
		{
			var ice = FK.HB( this.targets, "target_ice" );
			return new DDE( this, new IDE(0.29f), ice, onComplete );
		}

		public BDE JW()
		{
			OD target = FK.HB( this.targets, "target_10" );
			OD text = FK.HB( target, "text" );
			YJ.BB( target, 0f );
			// target_10 uses unsuffixed child names and hit area 0.44; MW uses the " 1" suffix
			// with 0.29, and CreateTarget uses " 2" with 0.5.
			return new EGE( this, new IDE(0.44f), target, FK.HB( target, "active" ), FK.HB( target, "hit" ), FK.HB( target, "miss" ), text, CreateMultiplier( text, 0f, new Vector3( 0.0055f, 0.0055f, 0f ) ) );
		}

		public BDE KW()
		{
			return this.CreateTarget( "target_25_1" );
		}

		public BDE LW()
		{
			return this.CreateTarget( "target_25_2" );
		}

		public BDE MW()
		{
			OD target = FK.HB( this.targets, "target_100" );
			OD text = FK.HB( target, "text 1" );
			YJ.BB( target, 0f );
			return new EGE( this, new IDE(0.29f), target, FK.HB( target, "active 1" ), FK.HB( target, "hit 1" ), FK.HB( target, "miss 1" ), text, CreateMultiplier( text, 0.05f, new Vector3( 0.0053f, 0.0053f, 0f ) ) );
		}

		/// <summary>
		/// Shared by KW and LW for the two target_25 copies made in the constructor.
		/// </summary>
		private BDE CreateTarget( string name )
		{
			OD target = FK.HB( this.targets, name );
			OD text = FK.HB( target, "text 2" );
			YJ.BB( target, 0f );
			return new EGE( this, new IDE(0.5f), target, FK.HB( target, "active 2" ), FK.HB( target, "hit 2" ), FK.HB( target, "miss 2" ), text, CreateMultiplier( text, 0f, new Vector3( 0.0054f, 0.0054f, 0f ) ) );
		}
	}
}
