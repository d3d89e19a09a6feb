/*
 * Builds a panel that shows a camera's picture and animates it in and out. LC creates the root FB,
 * a camera AB that renders into a render texture, a material that puts that texture on the panel,
 * and the left button KB; subclasses add PB and the title QB. GC, HC, IC, JC and KC move FB and
 * the buttons, and MC reveals the buttons after a delay before reporting completion. Dispose
 * releases everything once, calling the subclass's UB first.
 */
using System;
using static iTween;
using Dalvitro.Unity.TTT.DTO;
using Lanrimex.Unity.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class ZXE : IDisposable
	{
		/// <summary>
		/// Wraps the camera from CreateCamera; subclasses set its CM and EM to place it.
		/// </summary>
		protected XL AB;

		protected OD BB;

		/// <summary>
		/// Set in LC from UM.KB&lt;int&gt;(90, 122); it is the position given to the left button
		/// and, in BYE, to PB.
		/// </summary>
		protected float CB;

		private Material renderMaterial;

		private bool disposed;

		protected AI FB;

		protected HM GB;

		protected OD HB;

		private OD panel;

		private HM panelSkin;

		protected TOD KB;

		private RenderTexture renderTexture;

		protected Action MB;

		protected Action NB;

		protected Action OB;

		protected TOD PB;

		protected OD QB;

		/// <summary>
		/// Supplies the title text; AC, BC, CC, DC, EC and FC each read a different member of it.
		/// </summary>
		private readonly EEF titles;

		protected abstract void UB();

		protected ZXE(EEF titles)
		{
			this.titles = titles;
		}

		private static XL CreateCamera(RenderTexture target)
		{
			OD cameraObject = LQ.IO.IB.BB(null, null, null, null, null, null, null, false);
			// Setting targetTexture makes the camera draw into the texture instead of the screen,
			// and CreatePanel's material then shows that texture.
			XL view = new XL(((ND)cameraObject).TL);
			((QD)view).TL.GetComponent<Camera>().targetTexture = target;
			return view;
		}

		protected static TOD WB(float position, Action callback)
		{
			return TOD.OX(callback, position, null, null, 3f);
		}

		private static OD CreatePanel(OD parent, HM skin, Material material)
		{
			SD panelObject = SD.XR("Panel", LQ.CO.RN.UB, skin, parent, MG.CB(new MG(32f, 22f)), null, 0f);
			OD content = FK.HB(panelObject, "Content");
			// The Content child's renderer gets the material that carries the render texture, so
			// the camera picture appears on the panel.
			content.IM = -0.3f;
			((ND)content).TL.GetComponent<Renderer>().material = material;
			return panelObject;
		}

		protected static TOD YB(float position, Action callback)
		{
			return TOD.RX(callback, position, null, null, 3f);
		}

		private static TOD CreateLeftButton(float position, Action callback)
		{
			return TOD.UX(callback, position, null, null, 3f);
		}

		protected OD AC(OD parent)
		{
			return YHC.XR("Title", titles.FB.IB, XGC.QB, null, (float)NG.BB(NG.BB(77f)), parent, MG.CB(new MG(49f, 32f)), null, 2f + YHC.JU(0.1f), null, null, null, null, null, GHC.XR, null, null, 7.5833335f, null, null, (float)NG.BB(NG.BB(3.0800002f)), null, null, null, null, null, null, false);
		}

		protected OD BC(OD parent)
		{
			// Same as the other title builders apart from its text source and larger values: 62 by
			// 40 instead of 49 by 32, 88 instead of 77, 3 instead of 2 and 8.666667 instead of
			// 7.5833335.
			return YHC.XR("Title", titles.EB.IB, XGC.QB, null, (float)NG.BB(NG.BB(88f)), parent, MG.CB(new MG(62f, 40f)), null, 3f + YHC.JU(0.1f), null, null, null, null, null, GHC.XR, null, null, 8.666667f, null, null, (float)NG.BB(NG.BB(3.52f)), null, null, null, null, null, null, false);
		}

		protected OD CC(OD parent)
		{
			return YHC.XR("Title", titles.DB.IB, XGC.QB, null, (float)NG.BB(NG.BB(77f)), parent, MG.CB(new MG(49f, 32f)), null, 2f + YHC.JU(0.1f), null, null, null, null, null, GHC.XR, null, null, 7.5833335f, null, null, (float)NG.BB(NG.BB(3.0800002f)), null, null, null, null, null, null, false);
		}

		protected OD DC(OD parent)
		{
			return YHC.XR("Title", titles.CB.IB, XGC.QB, null, (float)NG.BB(NG.BB(77f)), parent, MG.CB(new MG(49f, 32f)), null, 2f + YHC.JU(0.1f), null, null, null, null, null, GHC.XR, null, null, 7.5833335f, null, null, (float)NG.BB(NG.BB(3.0800002f)), null, null, null, null, null, null, false);
		}

		protected OD EC(OD parent)
		{
			return YHC.XR("Title", titles.BB.IB, XGC.QB, null, (float)NG.BB(NG.BB(77f)), parent, MG.CB(new MG(49f, 32f)), null, 2f + YHC.JU(0.1f), null, null, null, null, null, GHC.XR, null, null, 7.5833335f, null, null, (float)NG.BB(NG.BB(3.0800002f)), null, null, null, null, null, null, false);
		}

		protected OD FC(OD parent)
		{
			return YHC.XR("Title", titles.AB.IB, XGC.QB, null, (float)NG.BB(NG.BB(77f)), parent, MG.CB(new MG(49f, 32f)), null, 2f + YHC.JU(0.1f), null, null, null, null, null, GHC.XR, null, null, 7.5833335f, null, null, (float)NG.BB(NG.BB(3.0800002f)), null, null, null, null, null, null, false);
		}

		public void GC(Action onComplete)
		{
			TR.MB.GD().WB(0f);
			ZH.QB(FB, null, EaseType.easeOutQuad, null, null, 0.5f, (float)FG.BB(FG.BB(0f)), null, null, LoopType.none, null, null);
			// onComplete runs after 0.7 on BJ, 0.2 more than the 0.5 given to ZH.QB, instead of
			// being the tween's callback.
			BJ.AB(0.7f).BB(onComplete);
		}

		public void HC(Action onComplete)
		{
			// BB and HB are null-checked because subclasses may leave them unset. PB and KB are
			// not checked, so LC and a PB assignment must have run first.
			if (BB != null)
			{
				BB.BM = FB;
			}
			if (HB != null)
			{
				HB.BM = FB;
			}
			((QD)PB).BM = FB;
			((QD)KB).BM = FB;
			ZH.QB(FB, null, EaseType.easeInQuad, null, null, 0.4f, null, (float)VHG.PB, null, LoopType.none, onComplete, null);
			TR.MB.FD().WB(0f);
		}

		public void IC(Action onComplete)
		{
			if (BB != null)
			{
				BB.BM = FB;
			}
			if (HB != null)
			{
				HB.BM = FB;
			}
			PB.XQ(0f, 0.4f);
			((QD)KB).BM = FB;
			// Passes -VHG.SB minus the converted 200 in the slot where GC passes zero; LC starts
			// FB with LM at VHG.SB.
			ZH.QB(FB, null, EaseType.easeInQuad, null, null, 0.4f, -VHG.SB - (float)NG.BB(NG.BB(200f)), null, null, LoopType.none, onComplete, null);
			TR.MB.FD().WB(0f);
		}

		public void JC(Action onComplete)
		{
			// Each NJ.GB call uses 0.3 and plus or minus 550. KC makes the same calls with the
			// signs swapped, which reverses this move.
			NJ.GB(KB, null, EaseType.easeInQuad, LoopType.none, null, Space.Self, 0.3f, -(float)FG.BB(FG.BB(550f)), null, null, null);
			NJ.GB(BB, null, EaseType.easeInQuad, LoopType.none, null, Space.Self, 0.3f, -(float)FG.BB(FG.BB(550f)), null, null, null);
			NJ.GB(HB, null, EaseType.easeInQuad, LoopType.none, null, Space.Self, 0.3f, (float)FG.BB(FG.BB(550f)), null, null, null);
			NJ.GB(PB, null, EaseType.easeInQuad, LoopType.none, null, Space.Self, 0.3f, (float)FG.BB(FG.BB(550f)), null, null, null);
			ZH.QB(FB, null, EaseType.easeInQuad, null, null, 0.5f, null, (float)VHG.PB, null, LoopType.none, onComplete, null);
			TR.MB.FD().WB(0f);
		}

		public void Dispose()
		{
			// A second call does nothing. UB runs first so a subclass frees its own objects before
			// the base ones.
			if (!disposed)
			{
				disposed = true;
				UB();
				UnityEngine.Object.Destroy(renderMaterial);
				IJ.AB(panelSkin);
				IJ.AB(GB);
				IJ.AB(BB);
				IJ.AB(HB);
				IJ.AB(AB);
				IJ.AB(panel);
				IJ.AB(QB);
				IJ.AB(PB);
				IJ.AB(KB);
				IJ.AB(FB);
				if (renderTexture != null)
				{
					renderTexture.DiscardContents();
					renderTexture.Release();
					ED.CB(renderTexture);
				}
			}
		}

		/// <summary>
		/// FB is set to MM = -VHG.PB and then tweened with zero in the ZH.QB slot where HC and JC
		/// pass VHG.PB.
		/// </summary>
		public void KC(Action onComplete)
		{
			((QD)FB).MM = (float)(-VHG.PB);
			NJ.GB(KB, 0.4f, EaseType.easeOutQuad, LoopType.none, null, Space.Self, 0.3f, (float)FG.BB(FG.BB(550f)), null, null, null);
			NJ.GB(BB, 0.4f, EaseType.easeOutQuad, LoopType.none, null, Space.Self, 0.3f, (float)FG.BB(FG.BB(550f)), null, null, null);
			NJ.GB(HB, 0.4f, EaseType.easeOutQuad, LoopType.none, null, Space.Self, 0.3f, -(float)FG.BB(FG.BB(550f)), null, null, null);
			NJ.GB(PB, 0.4f, EaseType.easeOutQuad, LoopType.none, null, Space.Self, 0.3f, -(float)FG.BB(FG.BB(550f)), null, null, null);
			ZH.QB(FB, null, EaseType.easeOutQuad, null, null, 0.5f, null, (float)GG.BB(GG.BB(0f)), null, LoopType.none, onComplete, null);
		}

		protected void LC(string name)
		{
			FB = new AI(name, null, EG.CB(new EG(0f, 0f)), null, null, 2f);
			// 24 and ARGB32 are the RenderTexture depth-buffer bits and color format; the camera
			// created next targets this texture.
			renderTexture = TZ.AB(new RenderTexture((int)NG.BB(NG.BB(874f)), (int)OG.BB(OG.BB(524f)), 24, RenderTextureFormat.ARGB32));
			AB = CreateCamera(renderTexture);
			((QD)AB).CM = new Vector3(0f, 1500f, -352f);
			((QD)AB).EM = ZJ.KB(new Vector3(80f, 5.5f, 0f));
			((QD)AB).TL.GetComponent<Camera>().rect = new Rect(0f, 0f, 1f, 1f);
			panelSkin = new IM(LQ.LO.AB, LQ.KQ.OO.HE, null).LB();
			renderMaterial = new Material(LQ.LO.LB)
			{
				mainTexture = renderTexture
			};
			GB = new IM(LQ.LO.BB, LQ.KQ.OO.SD, null).LB();
			CB = (float)OG.BB(OG.BB((float)UM.KB<int>(90, 122)));
			panel = CreatePanel(FB, panelSkin, renderMaterial);
			// OB must already be set by the subclass constructor, since the button takes it as its
			// callback here.
			KB = CreateLeftButton(CB, OB);
			((QD)FB).LM = (float)VHG.SB;
		}

		protected void MC(Action onComplete)
		{
			// onComplete is called directly in the delayed callback, after the buttons, BB and HB
			// have been started, so it must not be null.
			BJ.AB(0.9f).BB(delegate
			{
				KB.VQ(0f, 0.4f, true, null);
				PB.VQ(0f, 0.4f, true, null);
				NJ.EB(BB, 1f, null, EaseType.linear, null, true, LoopType.none, null, 0.4f, null, null);
				NJ.EB(HB, 1f, null, EaseType.linear, null, true, LoopType.none, null, 0.4f, null, null);
				onComplete();
			});
		}
	}
}
