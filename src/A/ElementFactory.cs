/*
 * Extension methods on QD that build UI elements (text, panels, buttons, pictures and a countdown)
 * and fill every null optional argument with a fixed default position, font, type, size or
 * rotation. Default coordinates go through the X and Y helpers, so changing those helpers moves
 * every default placement together. Callbacks are attached to the created element with JI.JB, and
 * the Continue, No and Yes buttons all delegate to TextButton. The two red-black panels write
 * textures and a vert value into a material before building the panel.
 */
namespace A {
	using System;
	using Dalvitro.Unity.TTT.Runtime;
	using UnityEngine;
	using Material = UnityEngine.Material;

	public static class ElementFactory {
		/// <summary>
		/// Passes the value through VG.BB twice and casts the result to float; every default
		/// horizontal coordinate in this class goes through it.
		/// </summary>
		static float X(float value) {
			return (float)VG.BB(VG.BB(value));
		}
		/// <summary>
		/// Same pattern as X, using WG.BB for default vertical coordinates.
		/// </summary>
		static float Y(float value) {
			return (float)WG.BB(WG.BB(value));
		}

		/// <summary>
		/// Takes the same arguments as Text and differs only in its defaults: font comes from
		/// XQ.AO.JB(40, .5f, null) and position from (X(528), Y(100)) instead of the origin.
		/// </summary>
		public static VD HeadingText(this QD c, string text, QG? localPos = null, XD font = null, int outline = 2, TextAnchor anchor = TextAnchor.UpperCenter, TextAlignment? alignment = null, float depth = 9, Color? color = null, float scale = 1, float? scaleFactor = null, WJ type = null, CCText.BoundingMode bounding = default(CCText.BoundingMode), string name = "Text") {
			return VD.LR(name, text, font ?? XQ.AO.JB(40, .5f, null), color ?? Color.white, c, localPos ?? new QG(X(528), Y(100)), outline, type, anchor, alignment ?? TextAlignment.Center, depth, scale, scaleFactor, bounding);
		}

		public static EZB BlackPanel(this QD c, int width = 22, int height = 15, QG? localPos = null, float depth = 0, string name = "Black Panel") {
			return EZB.ZS(localPos ?? new QG(), width, height, c, name, depth);
		}

		public static PCD LeftClearPanel(this QD c, string text, Action onComplete, float? width = null, float? height = null, float depth = 20, QG? localPos = null, VYB typeData = null, string name = "Left Clear Panel") {
			// Width defaults to 200, and height defaults to 50f passed twice through OG.BB.
			var panel = PCD.IU(name, (float)(width ?? 200), height ?? OG.BB(OG.BB(50f)), c, depth);
			// The onComplete callback is attached to the title, not to the panel; the title always
			// has scale 2 and the name "Title".
			JI.JB(panel.FancyTitle(
					name: "Title",
					text: text,
					scale: 2,
					localPos: localPos ?? UG.CB(new UG(90, 50)),
					type: typeData ?? XQ.AO.WN.JD
				),
				onComplete);
			return panel;
		}
		public static PCD RightClearPanel(this QD c, string text, Action onComplete, float? width = null, OG? height = null, float depth = 20, QG? localPos = null, VYB typeData = null, string name = "Right Clear Panel") {
			// Height is an OG? here, and the value, given or defaulted, goes through OG.BB once
			// more before PCD.LU receives it.
			var panel = PCD.LU(name, (float)(width ?? 200), OG.BB(height ?? OG.BB(50f)), c, depth);
			JI.JB(panel.FancyTitle(
					name: "Title",
					text: text,
					scale: 2,
					localPos: localPos ?? UG.CB(new UG(90, 50)),
					type: typeData ?? XQ.AO.WN.JD
				),
				onComplete);
			return panel;
		}
		public static PCD ClearPanel(this QD c, Action onComplete, float? width = null, OG? height = null, float depth = 20) {
			// Unlike the left and right variants, no title is created and onComplete goes straight
			// to PCD.JU.
			return PCD.JU(onComplete, (float)(width ?? 200), OG.BB(height ?? OG.BB(50f)), c, depth);
		}

		public static KI ClickablePlane(this QD c, Action onClick, QG? localPos = null, YK? size = null, WJ type = null, float depth = 2, string name = "ClickablePlane") {
			var plane = new KI(name, null, localPos ?? new QG(), c, type, depth);
			// A null size becomes a default YK, which then supplies the DB and CB values below.
			var planeSize = size ?? new YK();
			// YL is set from the size's DB and CB, with z fixed at 1.
			plane.YL = new Vector3(planeSize.DB, planeSize.CB, 1);
			JI.JB(plane, onClick);
			return plane;
		}
		public static YL CloseButton(this QD c, Material material, Action onClick, QG? localPos = null, EI? size = null, float depth = 2, QG? localScale = null, string name = "CloseButton") {
			// By default the size is EI(68, 68) through EI.CB and the position is UG(740, -29)
			// through UG.CB.
			var button = YL.LR(
				material,
				EI.CB(size ?? new EI(68, 68)),
				BM.FB,
				name,
				localPos ?? UG.CB(new UG(740, -29)),
				localScale ?? new QG(X(0), Y(60)),
				null,
				false,
				depth,
				c,
				1,
				YM.BD,
				1
			);
			JI.JB(button, onClick);
			return button;
		}
		public static RND ContinueButton(this QD c, string text, Action onClick, QG? localPos = null, float scale = 2, VYB typeData = null, string name = "ContinueButton") {
			// Changes only the default position to (X(528), Y(349)); a null typeData is passed on,
			// so TextButton's default type applies.
			return c.TextButton(text, onClick, scale, localPos ?? new QG(X(528), Y(349)), typeData, name);
		}
		public static RND FancyTitle(this QD c, string text, float scale = 2, QG? localPos = null, VYB type = null, YM? rotation = null, string name = "FancyTitle") {
			// Attaches no callback; without arguments the type is XQ.AO.WN.UC and the rotation is
			// YM.BN.
			return RND.LR(name, text, type ?? XQ.AO.WN.UC, localPos ?? new QG(X(182), Y(-2)), c, scale, 1, rotation ?? YM.BN);
		}
		public static YL Picture(this QD c, YH data, Material material, QG? localPos = null, YM? rotation = null, string name = "Picture", float depth = 2, Vector3? localScale = null, float scale = 1) {
			var picture = YL.LR(material, data, null, name, localPos ?? UG.CB(new UG(6, 10)), null, depth, c, scale, rotation ?? YM.BD, 1);
			// XL is set after creation from LK.KB of localScale, which is Vector3.zero when none
			// is given.
			picture.XL = LK.KB(localScale ?? Vector3.zero);
			return picture;
		}
		public static YL Picture(this QD c, Material material, QG? localPos = null, YK? size = null, Vector3? localScale = null, float depth = 2, string name = "Picture", YM rotation = YM.BD) {
			// A missing size is taken from material.mainTexture via GD.AB, so material must not be
			// null.
			var picture = YL.LR(material, size ?? GD.AB(material.mainTexture), null, name, localPos ?? new QG(), null, null, false, depth, c, 1, rotation, 1);
			picture.XL = LK.KB(localScale ?? Vector3.zero);
			return picture;
		}
		public static EZB HorizontalRedBlackPanel(this QD c, float vert, bool reverse = false, int width = 24, int height = 15, QG? localPos = null,
			float depth = 0, Material material = null, Material secondaryMaterial = null, string name = "Horizontal Red Black Panel")
		{
			// A new Material is made only when none is passed; a caller's material is changed in
			// place by the calls below.
			material = material ?? new Material(XQ.BP.AP.FB);
			// Reverse swaps which of DP.AB and DP.DB goes to _MainTex and which to _SubTex, and
			// any secondary material built here uses the texture placed in _MainTex.
			if (reverse) {
				material.SetTexture("_MainTex", XQ.WQ.FP.DP.AB);
				material.SetTexture("_SubTex", XQ.WQ.FP.DP.DB);
				secondaryMaterial = secondaryMaterial ?? YL.GS(XQ.WQ.FP.DP.AB, XQ.BP.BB);
			} else {
				material.SetTexture("_MainTex", XQ.WQ.FP.DP.DB);
				material.SetTexture("_SubTex", XQ.WQ.FP.DP.AB);
				secondaryMaterial = secondaryMaterial ?? YL.GS(XQ.WQ.FP.DP.DB, XQ.BP.BB);
			}

			// The shader's _YVert receives vert after the textures are set.
			material.SetFloat("_YVert", vert);

			return EZB.LR(localPos ?? new QG(), width, height, material, name, c, depth, secondaryMaterial);
		}
		public static YL Icon(this QD c, YH data, Material material, float depth = 2, QG? localPos = null, string name = "Icon") {
			// Rotation is always YM.BJ; only the position has a default.
			return YL.LR(material, data, null, name, localPos ?? new QG(X(520), Y(-48)), null, depth, c, 1, YM.BJ, 1);
		}
		public static RND NoButton(this QD c, string text, Action onClick, QG? localPos = null, float scale = 2, VYB typeData = null, string name = "NoButton") {
			// Its default position is (X(618), Y(349)), 10 units right of the Yes and TextButton
			// default of 608.
			return c.TextButton(text, onClick, scale, localPos ?? new QG(X(618), Y(349)), typeData, name);
		}
		public static EZB RedPanel(this QD c, int width = 22, int height = 15, float depth = 0, QG? localPos = null, string objectName = "Red Panel") {
			// Unlike BlackPanel, depth comes before localPos in the parameter list, so positional
			// calls differ.
			return EZB.BT(localPos ?? new QG(), width, height, c, objectName, depth);
		}
		public static VD Text(this QD c, string text, QG? localPos = null, XD font = null, int outline = 2, TextAnchor anchor = TextAnchor.UpperCenter, TextAlignment? alignment = null, float depth = 9, Color? color = null, float scale = 1, float? scaleFactor = null, WJ type = null, CCText.BoundingMode bounding = default(CCText.BoundingMode), string name = "Text") {
			// Defaults to font XQ.AO.FB(32) at the origin.
			return VD.LR(name, text, font ?? XQ.AO.FB(32), color ?? Color.white, c, localPos ?? new QG(), outline, type, anchor, alignment ?? TextAlignment.Center, depth, scale, scaleFactor, bounding);
		}
		public static RND TextButton(this QD c, string text, Action onComplete = null, float scale = 2, QG? localPos = null, VYB type = null, string name = "TextButton") {
			var b = RND.LR(
				name,
				text,
				type ?? XQ.AO.WN.HD,
				localPos ?? new QG(X(608), Y(349)),
				c,
				scale,
				1,
				YM.BN
			);
			// onComplete defaults to null and is passed to JI.JB as given.
			JI.JB(b, onComplete);
			return b;
		}
		public static TEF Countdown(this QD c, Action onTimeout, float delay = .5f, int startCount = 5, float duration = 1, Vector3? localPos = null, Vector3? scale = null, float depth = 2, Quaternion? rotation = null, Vector3? shake = null, bool muteWarningBeep = true, bool whileLobby = false, string name = "Timer/Countdown") {
			// Without arguments the scale is .38 on X and Y with z 1, and the position is (X(710),
			// Y(406), 2).
			var t = new TEF(
				name,
				startCount,
				c,
				onTimeout,
				duration,
				shake ?? new Vector3(),
				null,
				scale ?? new Vector3(X(.38f), Y(.38f), 1),
				localPos ?? new Vector3(X(710), Y(406), 2),
				rotation ?? new Quaternion(),
				muteWarningBeep,
				whileLobby
			);
			// depth is applied through BM after construction rather than passed to the
			// constructor.
			t.BM = depth;
			// The same delay is given as both arguments of BBB.
			t.BBB(delay, delay);
			return t;
		}
		public static EZB VerticalRedBlackPanel(this QD c, float vert, bool reverse = false, int width = 22, int height = 15, float depth = 0, QG? localPos = null, string name = "Vertical Red Black Panel") {
			// A new material from XQ.BP.AP.NB is always made here, and no secondary material is
			// passed to EZB.LR.
			var material = new Material(XQ.BP.AP.NB);
			if (reverse) {
				// The texture mapping is the opposite of HorizontalRedBlackPanel: here reverse
				// puts DP.DB in _MainTex.
				material.SetTexture("_MainTex", XQ.WQ.FP.DP.DB);
				material.SetTexture("_SubTex", XQ.WQ.FP.DP.AB);
			} else {
				material.SetTexture("_MainTex", XQ.WQ.FP.DP.AB);
				material.SetTexture("_SubTex", XQ.WQ.FP.DP.DB);
			}

			// vert goes to _XVert rather than _YVert.
			material.SetFloat("_XVert", vert);

			return EZB.LR(localPos ?? new QG(), width, height, material, name, c, depth, null);
		}
		public static RND YesButton(this QD c, string text, Action onClick, QG? localPos = null, float scale = 2, VYB typeData = null, string name = "YesButton") {
			// Supplies the same default type XQ.AO.WN.HD and position (X(608), Y(349)) that
			// TextButton would use anyway.
			return c.TextButton(text, onClick, scale, localPos ?? new QG(X(608), Y(349)), typeData ?? XQ.AO.WN.HD, name);
		}
	}
}
