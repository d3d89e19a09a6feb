/*
 * Loads the target model, places it, and splits its 25-point target into two named copies so that
 * AV and BV can each find one. Each factory looks up one target node, calls KK.BB on it with 0,
 * and wraps it with its active, hit, miss and text nodes plus a new multiplier label. The
 * node-name suffixes differ by target type.
 */
namespace A {
	public sealed class ZFE : Dalvitro.Unity.TTT.Runtime.PN {
		readonly Dalvitro.Unity.TTT.Runtime.QD model;
		
		public ZFE(Dalvitro.Unity.TTT.Runtime.TC context) : base(context) {
			model = LoadModel();

			PlaceModel();

			// Must run before AV and BV, which look up target_25_1 and target_25_2; the
			// constructor's order ensures this.
			DuplicateTarget();
		}

		Dalvitro.Unity.TTT.Runtime.QD LoadModel() {
			return Dalvitro.Unity.TTT.Runtime.UJ.BB<Dalvitro.Unity.TTT.Runtime.QD>(
				Dalvitro.Unity.TTT.Runtime.XQ.SO.JO.IO.CB.BB(
					null,
					null,
					null,
					null,
					"GlassTable Targets",
					null,
					null,
					true
				),
				this
			);
		}

		void PlaceModel() {
			Dalvitro.Unity.TTT.Runtime.KK.DB(model, 0f, 4.25f, 0f);
		}

		void DuplicateTarget() {
			var original = ((Dalvitro.Unity.TTT.Runtime.PD)model).LL.transform.FindChild("target_25");
			// The copy is renamed and placed under the original's parent, so the two copies sit
			// side by side in the model's hierarchy.
			var copy = (UnityEngine.Transform)UnityEngine.Object.Instantiate(original);

			original.name = "target_25_1";
			copy.name = "target_25_2";

			copy.parent = original.parent;

			// target_ice gets KM with 0 here at construction, before YU wraps it.
			Dalvitro.Unity.TTT.Runtime.RK.HB(model, "target_ice").KM(0f);
		}

		static Dalvitro.Unity.TTT.Runtime.VD CreateMultiplierText(Dalvitro.Unity.TTT.Runtime.QD parent, UnityEngine.Vector3 position, UnityEngine.Vector3 scale) {
			// The label starts with empty text and white colour, anchored middle-right and
			// right-aligned. The caller's position and scale are applied afterwards.
			var text = Dalvitro.Unity.TTT.Runtime.VD.LR("Multiplier", string.Empty, Dalvitro.Unity.TTT.Runtime.XQ.AO.JC, UnityEngine.Color.white, parent, null, 1f, Dalvitro.Unity.TTT.Runtime.BNC.AB, UnityEngine.TextAnchor.MiddleRight, UnityEngine.TextAlignment.Right, 10f, 1f, null, default(CCText.BoundingMode)); 

			text.QL = position;
			text.YL = scale;

			return text;
		}

		public NCE YU(System.Action onHit) {
			var target = Dalvitro.Unity.TTT.Runtime.RK.HB(model, "target_ice");
			// Unlike the other factories, the ice target gets no KK.BB call and no text or state
			// nodes, only an NCE with the hit callback.
			return new NCE(this, new SCE(0.29f), target, onHit);
		}

		public LCE ZU() {
			var target = Dalvitro.Unity.TTT.Runtime.RK.HB(model, "target_10");
			var text = Dalvitro.Unity.TTT.Runtime.RK.HB(target, "text");
			
			Dalvitro.Unity.TTT.Runtime.KK.BB(target, 0f);
			
			return new PFE(this, new SCE(0.44f), target, Dalvitro.Unity.TTT.Runtime.RK.HB(target , "active"), Dalvitro.Unity.TTT.Runtime.RK.HB(target , "hit"), Dalvitro.Unity.TTT.Runtime.RK.HB(target , "miss"), text, CreateMultiplierText(text, new UnityEngine.Vector3(-0.243f, -0.02f, 0f), new UnityEngine.Vector3(0.4f, 0.4f, 0f))
			);
		}

		public LCE AV() {
			return CreateTwentyFiveTarget("target_25_1");
		}

		public LCE BV() {
			return CreateTwentyFiveTarget("target_25_2");
		}

		public LCE CV() {
			var target = Dalvitro.Unity.TTT.Runtime.RK.HB(model, "target_100");
			var text = Dalvitro.Unity.TTT.Runtime.RK.HB(target, "text 1");

			Dalvitro.Unity.TTT.Runtime.KK.BB(target, 0f);

			// The 100 target uses node names with the suffix " 1", the 25 targets use " 2", and
			// target_10 uses plain names; the lookups use these exact strings.
			return new PFE(this, new SCE(0.29f), target, Dalvitro.Unity.TTT.Runtime.RK.HB(target , "active 1"), Dalvitro.Unity.TTT.Runtime.RK.HB(target , "hit 1"), Dalvitro.Unity.TTT.Runtime.RK.HB(target , "miss 1"), text, CreateMultiplierText(text, new UnityEngine.Vector3(-0.194f, -0.01f, 0f), new UnityEngine.Vector3(0.22f, 0.22f, 0f))
			);
		}

		LCE CreateTwentyFiveTarget(string name) {
			var target = Dalvitro.Unity.TTT.Runtime.RK.HB(model, name);
			var text = Dalvitro.Unity.TTT.Runtime.RK.HB(target, "text 2");

			Dalvitro.Unity.TTT.Runtime.KK.BB(target, 0f);

			// Shared by AV and BV, so both 25 targets get the same size and label placement.
			return new PFE(this, new SCE(0.5f), target, Dalvitro.Unity.TTT.Runtime.RK.HB(target , "active 2"), Dalvitro.Unity.TTT.Runtime.RK.HB(target , "hit 2"), Dalvitro.Unity.TTT.Runtime.RK.HB(target , "miss 2"), text, CreateMultiplierText(text, new UnityEngine.Vector3(-0.2f, -0.031f, 0f), new UnityEngine.Vector3(0.27f, 0.27f, 0f))
			);
		}
	}
}
