/*
 * Skin selection page: builds a grid of skin slots, a preview of the selected bat skin and a page
 * arrow on one panel, and fills the slots from the model's current page of ids. The constructor
 * registers the page with the presenter, and each slot is given presenter.HB; LC and MC then
 * prepare, activate and show a chosen skin. YB must run before XB, because XB ends with AC, which
 * sets the title. A page switch refills the slots in batches of model.NB, one grid column per
 * batch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
	/** Skin select. */
	public sealed class JWE : FWE
	{
		/// <summary>
		/// Skins from the model, indexed by id; ids at or past Count have no entry here.
		/// </summary>
		private readonly List<MAF> skins;
		private readonly EOE presenter;
		private readonly RCF assets;
		private readonly KWE model;
		private JAF batSkinHolder;
		private VD batNameText;
		private SM slotMaterial;
		private EMD.DMD fade;
		private YL title;
		private VD paginationText;
		private YL arrowButton;
		private SM arrowMaterial;
		private EZB panel;
		private MAF selectedSkin;
		private List<IOE> slots;

		/** Constructor. */
		public JWE(KWE model, EOE presenter, RCF assets)
		{
			this.model = model;
			this.presenter = presenter;
			this.assets = assets;
			skins = model.KB;
			selectedSkin = model.OB;
			presenter.IB = this;
			presenter.KB(selectedSkin);
		}

		public void EC()
		{
			Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
			// KC fades with this object, so EC must run before KC.
			fade = EMD.BB(0.0f, 0.4f, 0.8f, 20.0f);
		}

		/** Init page content. */
		public void XB(QD parent, SM background)
		{
			panel = FDF.RB(parent, (float) VG.BB(VG.BB(225.0f)), default(bool), 23, 13, 2.0f,
				UG.CB(new UG(40.0f, 111.0f)), "Skin");
			CreateSlots();
			CreateSkinPreview();
			CreateArrow();
			AC();
		}

		/** Init title. */
		public void YB(QD parent, SM titleMaterial, QG position)
		{
			title = YL.LR(titleMaterial.VB, IR.YB, default, "Skin", QG.MB(position, UG.CB(new UG(41.0f, 3.0f))),
				default, 2.0f, parent, 1.0f, default, 1.0f);
			JI.JB(title, presenter.JB);
		}

		/** Create skins template. */
		public RV FC(MAF skin)
		{
			return new DOE(21.0f, model.JB, assets, skin, OD.DB<KV>(), BM.AB);
		}

		/** Create arrow template. */
		public SV GC(MAF skin)
		{
			return new COE(21.0f, model.JB, model.MB, assets, skin, BM.AB);
		}

		/** Called after a transition showing this window happens. */
		public void AC()
		{
			title.IS = IR.YB;
			panel.KM(0.0f);
		}

		/** Called after a transition hiding this window happens. */
		public void ZB()
		{
		}

		/** Called when the page is destroyed. */
		public void CC()
		{
			UJ.AB(batSkinHolder);
			UJ.AB(panel);
			PM.AB<SM>(slotMaterial);
			PM.AB<SM>(arrowMaterial);
			presenter.Dispose();
		}

		/** Called when this window is going to be taken from the cache. */
		public void BC()
		{
			title.IS = IR.ZB;
			panel.LM(0.0f);
			MC(selectedSkin);
		}

		/** Switch to the other page of skins. */
		public void HC()
		{
			Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
			model.TB();
			arrowButton.IS = model.RB();
			paginationText.PR = model.SB();
			var ids = model.PB();
			foreach (var slot in slots) slot.HB();
			Dalvitro.Unity.TTT.Runtime.MC.EB(done => AK.AB(FillSlots(ids, 0, model.NB, done)))
				.GB(Dalvitro.Unity.TTT.Runtime.BD.YC.IB).FB(null);
		}

		/** Update skins, one column at a time. */
		private IEnumerator FillSlots(IList<ushort> ids, int from, int to, Action onDone)
		{
			// Each pass fills slots from..to-1 with the id of the same index, then stops once to
			// reaches the slot count, or waits 0.025 s and moves on by NB. With 24 slots and NB 4
			// that is six passes and five waits.
			while (true)
			{
				var slotCount = slots.Count;
				var index = from;
				for (var i = from; i < to; i++)
				{
					var slot = slots[i];
					slot.GB = ids[index++];
					// Ids past the skin list, such as 32 to 47 on page 2 with 32 skins, get the
					// raw id instead of a skin.
					if (slot.GB < skins.Count) slot.KB(skins[(int) slot.GB]);
					else slot.KB(slot.GB);
				}

				if (to >= slotCount)
				{
					onDone.Invoke();
					yield break;
				}

				yield return new WaitForSeconds(0.025f);
				from += model.NB;
				to += model.NB;
			}
		}

		public void JC()
		{
			ES.MB.VD().WB(0.0f);
		}

		public void KC()
		{
			fade.CB(0.3f, 0.4f);
			Dalvitro.Unity.TTT.Runtime.MC.CB(1.0f).GB(Dalvitro.Unity.TTT.Runtime.BD.YC.IB).FB(null);
		}

		public void LC(MAF skin)
		{
			selectedSkin = skin;
			// PrepareSlot runs before ActivateSlot, both on the slot that holds the skin's id.
			Dalvitro.Unity.TTT.Runtime.MC.CB(1.0f).GB(() => PrepareSlot(skin)).GB(() => ActivateSlot(skin)).FB(null);
		}

		public void MC(MAF skin)
		{
			ShowSkin(skin);
			batSkinHolder.KAB(skin.LB);
		}

		public void DC()
		{
			SLD.KB(assets.IB.LB);
		}

		private void CreateSkinPreview()
		{
			batNameText = FDF.OB(panel, "", UG.CB(new UG(110.0f, 295.0f)), XQ.AO.JB(25, 0.4f, default), 2,
				TextAnchor.UpperCenter, default, 6.5f, default, 1.0f, default, default, default, "bat name");
			batSkinHolder = new JAF(KAF.EB(null), "BatSkinHolder", UG.CB(new UG(29.0f, 70.0f)), panel)
			{
				YL = new Vector3(0.8f, 0.8f, 1)
			};
		}

		private void CreateArrow()
		{
			arrowMaterial = new TM(XQ.BP.AB, XQ.WQ.FP.XC, null).RB();
			arrowButton = FDF.JB(panel, model.RB(), arrowMaterial.VB, UG.CB(new UG(725.0f, 148.0f)), default, "arrow", 2.0f);
			paginationText = FDF.OB(panel, model.SB(), UG.CB(new UG(760.0f, 218.0f)), XQ.AO.MB(0.4f), 2,
				TextAnchor.UpperCenter, default, 9.0f, default, 1.0f, default, default, default, "pagination");
			JI.JB(arrowButton, HC);
		}

		private void CreateSlots()
		{
			slotMaterial = new TM(XQ.BP.BB, XQ.WQ.FP.XC, null).RB();
			slots = new List<IOE>();
			int index = 0;
			var ids = model.PB();
			// Slot index is i * NB + j, so each run of NB consecutive slots is one column i; slot
			// 9 (i 2, j 1) sits at (389, 127) and shows id 9 on page 1.
			for (var i = 0; i < model.LB; i++)
			{
				for (var j = 0; j < model.NB; j++)
					slots.Add(new IOE(panel, slotMaterial, skins[ids[index++]], new UG(225 + i * 82, 45 + j * 82),
						presenter.HB));
			}
		}

		private void ActivateSlot(MAF skin)
		{
			foreach (var slot in slots)
			{
				// Matches by id, not by instance; only the first slot with that id is touched, and
				// none if the id is not on the current page.
				if (slot.GB != skin.LB) continue;
				slot.IB();
				break;
			}
		}

		private void ShowSkin(MAF skin)
		{
			selectedSkin = skin;
			batNameText.PR = selectedSkin.NB;
			batNameText.OR = XQ.AO.JB(25, 0.4f, default);
		}

		private void PrepareSlot(MAF skin)
		{
			foreach (var slot in slots)
			{
				if (slot.GB != skin.LB) continue;
				slot.JB();
				break;
			}
		}
	}
}
