/*
 * Builds a reputation badge from the "ReputationSmall" prefab with two layers: a back texture on
 * its "MAIN" child and a front texture on its "STAR" child. Both static factories load the prefab,
 * adjust it and pass it to the private constructor. JT adds a box collider and click handler to
 * MAIN, and KT doubles the scale. The constructor creates the holder GameObject, builds both
 * textures and applies the shared scale and rotation. Alpha is set at once or tweened, NT and PT
 * drive a lazily created handle on the back texture, and RM releases the object, the handle and
 * both textures.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using Toolbox;
	using UnityEngine;
	using Lanrimex.Core;
	using CatlikeCoding.TextBox;
	using global::Dalvitro.Unity.TTT.DTO;
	using global::Dalvitro.Unity.TTT.Resource;
	using global::Dalvitro.Unity.TTT.Serializer;
	using global::Dalvitro.Unity.TTT.Runtime.Entities;
	using global::Dalvitro.Unity.TTT.Data.Players.Achievements;

	public sealed class OQC : SD
	{
		private readonly SM m_textureBack;
		private readonly QD m_objFront;
		private readonly SM m_textureFront;
		private JIB m_tweenHandle;

		private OQC(
			QD parent,
			NN textures,
			QD obj)
		{
			LL = new GameObject("ReputationRView");
			UL = parent;

			m_objFront = obj;
			// The prefab is parented to this view so that it moves and is released with it.
			obj.UL = this;

			m_textureBack = new TM(XQ.BP.DB, textures).RB();
			m_textureFront = new TM(XQ.BP.BB, textures).RB();

			QD mainB = RK.HB(obj, "MAIN");
			QD starF = RK.HB(obj, "STAR");
			mainB.GM = 1.00f;
			starF.GM = 0.00f;
			RK.DB(mainB, m_textureBack);
			RK.DB(starF, m_textureFront);
			mainB.PL = BM.FB;
			starF.PL = BM.FB;

			var scaling = GN.JB<float>(0.5f, 0.5f, 1.0f);
			// This multiplies any scale the factory already applied, so KT's doubling is kept
			// relative to this factor.
			obj.YL *= scaling;
			obj.XL = LK.KB(new Vector3(0.0f, 0.0f, 180.0f));
		}

		public static OQC JT(QD parent, Action handle)
		{
			NN textures = XQ.WQ.QP.ME("B", "C");
			// Only the prefab name is given; every position, rotation and scale argument is left
			// at its default.
			QD obj = XQ.SO.LO.LB.BB(default(Vector3?), default(Quaternion?), default(float?), null, "ReputationSmall", null, default(Vector3?), false);
			
			var main = RK.HB(obj, "MAIN");
			main.LL.AddComponent<BoxCollider>();
			RK.CB(main, new SK(
				delegate(QD node, Vector3 point) { handle(); }));

			return new OQC(parent, textures, obj);
		}

		public static OQC KT(QD parent)
		{
			NN textures = XQ.WQ.QP.ME("C", "D");
			QD obj = XQ.SO.LO.LB.BB(default(Vector3?), default(Quaternion?), default(float?), null, "ReputationSmall", null, default(Vector3?), false);
			obj.YL = obj.YL * 2.0f;

			return new OQC(parent, textures, obj);
		}

		private void QT(QD node, float alpha)
		{
			// This is the per-step callback for MT, so only the star layer's alpha follows the
			// tween and the node argument is ignored.
			m_textureFront.VB.color = XJ.AB(m_textureFront.VB.color, alpha);
		}

		public float LT
		{
			set
			{
				// The incoming value is mapped through GK.WB onto the range from -0.013 to -0.47
				// and becomes the vertical component of the star texture's ZB.
				var starFillAmount = GK.WB(value, -0.013f, -0.47f);
				m_textureFront.ZB = new Vector2(0.0f, starFillAmount);
			}
		}

		public void MT(float visibility, float delay = 0.0f, float time = 0.0f)
		{
			// When both time and delay count as zero under GK.MB, alpha is applied directly and no
			// tween is started.
			if (GK.MB(time, 0.0f, 5) && GK.MB(delay, 0.0f, 5))
			{
				this.m_textureFront.VB.color = XJ.AB(this.m_textureFront.VB.color, visibility);
				return;
			}

			ZJ.ZB(
				obj: this,
				from: this.m_textureFront.VB.color.a,
				to: visibility,
				onUpdate: this.QT,
				onComplete: null,
				time: time,
				delay: delay,
				namePath: null,
				easeType: iTween.EaseType.linear,
				onCompleteDelegate: null);
		}

		public void EN(float delay, float visibility)
		{
			// The tween starts from the back layer's current alpha, but each step applies the
			// value to both layers through OT.
			ZJ.ZB(
				obj: this,
				from: this.m_textureBack.VB.color.a,
				to: visibility,
				onUpdate: delegate (QD node, float alpha) { OT(alpha); },
				onComplete: null,
				time: null,
				delay: delay,
				namePath: null,
				easeType: iTween.EaseType.linear,
				onCompleteDelegate: null);
		}

		public void NT()
		{
			if (m_tweenHandle == null)
			{
				// The handle is created on first use and reused on later calls.
				m_tweenHandle = new JIB(m_textureBack.VB);
			}

			m_tweenHandle.EB();
		}

		public void OT(float visibility)
		{
			m_textureBack.VB.color = XJ.AB(m_textureBack.VB.color, visibility);
			m_textureFront.VB.color = XJ.AB(m_textureFront.VB.color, visibility);
		}

		public void PT()
		{
			// If NT was never called, there is no handle to act on.
			if (m_tweenHandle == null)
			{
				return;
			}

			m_tweenHandle.FB();
		}

		protected override void RM()
		{
			UJ.AB(m_objFront);
			UJ.AB(m_tweenHandle);
			UJ.AB(m_textureBack);
			UJ.AB(m_textureFront);
		}
	}
}
