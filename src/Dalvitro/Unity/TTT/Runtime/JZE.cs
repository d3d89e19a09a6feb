/*
 * Builds a round-end panel under viewParent: a title, two card images on a table node, an
 * end-of-round label, a damage line, two labels and two values. The values are placed at one x
 * position to the right of the wider label. The two HM references made for the card images are
 * kept in fields and passed to EM.AB in Dispose.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class JZE : IDisposable
	{
		private readonly KUF roundStrings_;
		private readonly OD viewParent_;
		private readonly TVF fontLibrary_;
		private readonly BWF rendererTextStrings_;
		private readonly TDF appTextStrings_;
		private HM outlineCardRef_;
		private HM cardRef_;

		/// <summary>
		/// Fields are assigned before the Create calls because those methods read viewParent_,
		/// fontLibrary_, rendererTextStrings_, appTextStrings_ and roundStrings_.
		/// </summary>
		public JZE
			(
			OD viewParent,
			int damage,
			string gameEndingText,
			TVF fontLibrary,
			BWF rendererTextStrings,
			TDF appTextStrings,
			KUF roundStrings)
		{
			this.viewParent_ = viewParent;
			this.fontLibrary_ = fontLibrary;
			this.rendererTextStrings_ = rendererTextStrings;
			this.appTextStrings_ = appTextStrings;
			this.roundStrings_ = roundStrings;

			this.CreateTitle();
			this.CreateCardImages();
			this.CreateEndOfRoundLabel();

			// The damage line is appTextStrings.CB.IB and gameEndingText, passed with the "{0}
			// {1}" template.
			string damageText = XJ.BB
				(
				"{0} {1}", 
				new object[] { appTextStrings.CB.IB, gameEndingText });

			RWE.NB(damageText, viewParent, MG.CB(new MG(231f, 150f)));

			YHC firstLabel = RWE.AB(appTextStrings.AB.IB, viewParent, MG.CB(new MG(230f, 188f)));
			YHC secondLabel = RWE.GB(appTextStrings.HB.IB, viewParent, MG.CB(new MG(230f, 222f)));
			// Both labels are measured, so the value column starts past whichever label is wider.
			float valuesX = this.GetValuesX(firstLabel, secondLabel);

			// The values sit at y 188 and 202 beside labels at 188 and 222, and share the x
			// computed above.
			RWE.BB(NGD.NC(damage).DD, viewParent, new IG(valuesX, (float)OG.BB(OG.BB(188f))));
			RWE.LB(roundStrings.FB.IB, viewParent, new IG(valuesX, (float)OG.BB(OG.BB(202f))));
		}

		/// <summary>
		/// Returns the first label's GM plus the larger of the two CN.DB widths plus 20 after two
		/// NG.BB conversions. For example, with GM 230 and widths 60 and 85, the result is 315 plus
		/// the converted 20.
		/// </summary>
		private float GetValuesX(YHC firstLabel, YHC secondLabel)
		{
			float widest = Math.Max(firstLabel.CN.DB, secondLabel.CN.DB);
			return ((QD)firstLabel).GM + widest + (float)NG.BB(NG.BB(20f));
		}

		/// <summary>
		/// Releases the two references from CreateCardImages. Both are set once the constructor has
		/// run.
		/// </summary>
		public void Dispose()
		{
			EM.AB<HM>((DM<HM>)this.outlineCardRef_);
			EM.AB<HM>((DM<HM>)this.cardRef_);
		}

		private void CreateCardImages()
		{
			// Both images are built from the same font and string arguments, but each call makes
			// its own IM and HM reference.
			this.outlineCardRef_ = new IM
				(
				this.fontLibrary_.BB, 
				this.rendererTextStrings_.GB.JB,
				null).LB();

			this.cardRef_ = new IM
				(
				this.fontLibrary_.BB, 
				this.rendererTextStrings_.GB.JB,
				null).LB();

		    AI table = new AI("GlassTable", null, MG.CB(new MG(44f, 92f)), this.viewParent_, null, 2f);

		    string str = "Picture";
			JVF.FB(table, this.cardRef_.OB, WUE.BB, MG.CB(new MG(0f, 0f)), null, default(Vector3), 2f, 1f, str, MM.Center);

		    string str2 = "Outline";
			// The outline is offset by -14,-12 from the picture at the table's origin, and both
			// are drawn centred.
			JVF.FB(table, this.outlineCardRef_.OB, WUE.AB, MG.CB(new MG(-14f, -12f)), null, default(Vector3), 2f, 1f, str2, MM.Center);
		}

		private void CreateEndOfRoundLabel()
		{
			RWE.MB(this.roundStrings_.AB.IB, this.viewParent_, MG.CB(new MG(228f, 100f)));
		}

		private void CreateTitle()
		{
			YHC.XR("EventTypeTitle", this.appTextStrings_.FB.IB, XGC.QB, null, NG.BB(NG.BB(132f)), this.viewParent_, MG.CB(new MG(220f, -13f)), null, 3f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(630f)), null, GHC.LowerLeft, null, ZHC.Outline, 13f, null, null, NG.BB(NG.BB(5.28f)), null, null, null, null, null, null, false);
		}
	} // end of JZE
} // end of namespace Dalvitro.Unity.TTT.Runtime
