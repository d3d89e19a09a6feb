/*
 * Drives one scoring target. The constructor wires the target object, its three layers, its label
 * and its multiplier text to two materials and two faders, then caches the zone under the target.
 * JO moves the target to a new point and resets its scale, label and colors, then recomputes the
 * zone. HO and IO play the hit or miss sequence and hand onComplete to their last tween or fade.
 * GO maps any point to a zone through the same hit area.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using UnityEngine;
	using Lanrimex.Unity.Core;

	public sealed class EGE : EN, BDE, IDisposable
	{
		private readonly OD activeLayer;
		private readonly HDE hitArea;
		private readonly OD hitLayer;
		private readonly OD target;
		private readonly HM targetMaterial;
		private readonly HM labelMaterial;
		private readonly OD missLayer;
		private readonly PGE multiplier;
		private readonly GKB targetFader;
		private readonly OD label;
		private readonly GKB labelFader;
		private readonly Vector3 labelPosition;
		private readonly float labelRise;
		/// <summary>
		/// Zone under the target's current position; UpdateZone recomputes it only in the
		/// constructor and after JO moves the target.
		/// </summary>
		private XEB zone;

		public EGE(RC owner, HDE area, OD targetObject, OD active, OD hit, OD miss, OD text, PGE multiplierText) : base(owner)
		{
			this.hitArea = area;
			this.target = targetObject;
			this.activeLayer = active;
			this.hitLayer = hit;
			this.missLayer = miss;
			this.label = text;
			this.multiplier = IJ.BB<PGE>(multiplierText, this);
			this.targetMaterial = new IM( LQ.LO.BB, LQ.KQ.LP.FB ).WB(this);
			this.labelMaterial = new IM( LQ.LO.BB, LQ.KQ.LP.FB ).WB(this);
			this.targetMaterial.PB = WCC.BB + 10;
			this.labelMaterial.PB = WCC.BB + 11;
			FK.DB(active, this.targetMaterial);
			FK.DB(hit, this.targetMaterial);
			FK.DB(miss, this.targetMaterial);
			text.BM = targetObject;
			FK.DB(text, this.labelMaterial);
			text.RM(0f);
			targetObject.XL = TNC.IB;
			// Kept so JO can put the label back after HO has moved it by labelRise.
			this.labelPosition = text.YL;
			this.labelRise = this.hitArea.BB;
			// Both multiplier text parts get the label material's PB value, WCC.BB + 11.
			multiplierText.DB.TL.AddComponent<Behaviours.SetRenderQueue>().queue = WCC.BB + 11;
			multiplierText.EB.TL.AddComponent<Behaviours.SetRenderQueue>().queue = WCC.BB + 11;
			multiplierText.FB();
			active.RM(0f);
			hit.RM(0f);
			miss.RM(0f);
			this.targetFader = IJ.BB<GKB>( new GKB(this.targetMaterial.OB, string.Empty), this );
			this.labelFader = IJ.BB<GKB>( new GKB(this.labelMaterial.OB, string.Empty), this );
			this.UpdateZone();
		}

		public XEB AO
		{
			get { return this.zone; }
			private set { this.zone = value; }
		}

		public bool BO
		{
			get { return this.target.WL; }
		}

		public Vector3 CO
		{
			get { return this.target.CM; }
		}

		public void DO()
		{
			if( !this.target.JM )
			{
				return;
			}

			// OnDropComplete runs when this tween ends; it calls EO and adds 3 to MM, the same
			// size as the -3f passed here.
			NJ.FB( this.target, null, global::iTween.EaseType.easeInQuad, true, null, null, 0.3f, null, -3f, null, global::iTween.LoopType.none, this.OnDropComplete );
		}

		public void EO()
		{
			this.target.RM(0f);
		}

		public void FO()
		{
			this.target.SM(0f);
		}

		public void DN()
		{
		}

		public XEB GO( float x, float y )
		{
			return this.hitArea.CB(x, y);
		}
		
		public XEB GO( IG position )
		{
			return this.hitArea.CB(position.BB, position.CB);
		}

		/// <summary>
		/// onComplete is handed to the label's NJ.FB tween, not to a fade.
		/// </summary>
		public void HO( byte combo, Action onComplete )
		{
			NJ.XB(this.target, true);
			this.activeLayer.RM(0f);
			this.missLayer.RM(0f);
			this.hitLayer.SM(0f);
			this.FadeTarget( 0.4f, 0f );
			this.labelFader.KB();

			NJ.UB(this.target, null, new Vector3(1.4f, 1.4f, 1.4f), 0.7f, global::iTween.EaseType.linear);
			NJ.UB(this.label, null, new Vector3(1.4f, 1.4f, 1.4f), 0.7f, global::iTween.EaseType.linear);
			NJ.FB(this.label, null, global::iTween.EaseType.linear, true, null, null, 0.7f, null, this.labelRise, null, global::iTween.LoopType.none, onComplete);

			this.FadeLabel(0.7f, 0f);

			// Combos of 0 or 1 clear the multiplier text. From 2 up the count is shown: combo 3
			// gives "3", and the label's IM is copied to both multiplier parts.
			if( combo < 2u )
			{
				this.multiplier.EB.DU = string.Empty;
				this.multiplier.FB();
				return;
			}
			
			this.multiplier.EB.DU = XJ.BB("{0}", combo);
			this.multiplier.DB.IM = this.multiplier.EB.IM = this.label.IM;
			this.multiplier.GB();
			this.multiplier.HB(1);
			this.multiplier.IB(0.7f, 0);
		}

		public void IO( Action onComplete )
		{
			NJ.XB( this.target, true );
			this.activeLayer.RM(0f);
			this.hitLayer.RM(0f);
			this.missLayer.SM(0f);
			this.multiplier.FB();
			this.FadeTarget(0.4f, 0f);
			this.labelFader.KB();

			var scale = new Vector3( 0.7f, 0.7f, 0.7f );
			NJ.UB(this.target, null, scale, 0.7f, global::iTween.EaseType.linear);
			NJ.UB(this.label, null, scale, 0.7f, global::iTween.EaseType.linear);
			// Unlike HO, this method hands onComplete to the label fade.
			this.FadeLabel(0.7f, 0f, null, onComplete);
		}

		public void JO( IG position )
		{
			// A move within 5 units on both axes is ignored, so small jitter does not restart
			// the target. Both axes must match to skip.
			if( UJ.OB(this.target.LM, position.BB, 5) && UJ.OB(this.target.MM, position.CB, 5) )
			{
				return;
			}

			NJ.XB(this.target, true);
			this.hitLayer.RM(0f);
			this.missLayer.RM(0f);
			this.multiplier.FB();
			this.activeLayer.SM(0f);
			// Only x and y change; z keeps its current value.
			this.target.CM = new Vector3( position.BB, position.CB, this.target.CM.z );
			this.target.FM = new Vector3( 1f, 1f, 1f );

			this.label.YL = this.labelPosition;
			this.label.FM = new Vector3( 1f, 1f, 1f );
			this.label.SM(0f);

			// Both material colors go through LJ.AB with 1f, because HO and IO change them through
			// the faders.
			this.targetMaterial.OB.color = LJ.AB(this.targetMaterial.OB.color, 1f);
			this.labelMaterial.OB.color = LJ.AB(this.labelMaterial.OB.color, 1f);

			// Must come after the CM assignment above, because UpdateZone reads the target's new x
			// and y.
			this.UpdateZone();
		}

		private void FadeTarget( float alpha, float delay, float? duration = null )
		{
			this.targetFader.JB(alpha, delay, duration, null);
		}

		private void FadeLabel( float alpha, float delay, float? duration = null, Action onComplete = null )
		{
			this.labelFader.JB(alpha, delay, duration, onComplete);
		}

		private void UpdateZone()
		{
			this.AO = this.hitArea.CB( this.target.CM.x, this.target.CM.y );
		}

		private void OnDropComplete()
		{
			EO();
			this.target.MM += 3f;
		}
	}
}
