/*
 * PCD is an abstract KI panel whose constructor builds a background mesh at the given width and
 * height 98, calls KM(0) and starts a linear, non-looping tween through JI.BB with cornerHeightY.
 * Static factories make a concrete panel through IU (a UMD) or LU (an LND), add one labelled
 * button and bind the caller's action to it with JI.KB. Subclasses provide the mesh through AP and
 * the transitions XO, YO and ZO. NU and MN start further tweens and return the panel for chaining,
 * and RM disposes the background before the base cleanup.
 */
using System;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public abstract class PCD : KI 
  {
	  readonly YL background;
	  /// <summary>
	  /// Keeps cornerHeightY for subclasses.
	  /// </summary>
	  protected readonly float WF;

	  public abstract PCD XO(float start = 0f, float end = 0.4f, Action what = null);
	  public abstract PCD YO(float start = 0f, float end = 0.4f, Action what = null);
	  public abstract PCD ZO(float start = 0f, float end = 0.4f);
	  
		protected PCD(string objectName, float width, float cornerHeightY, QD parent = null, float delay = default)
			: base(objectName, null, null, parent, null, delay)
		{
			WF = cornerHeightY;
			UM = EI.CB(new EI(width, 98));
			var m = Dalvitro.Unity.TTT.Runtime.YL.GS(XQ.WQ.FP.DP.BB, XQ.BP.BB);
			// AP is abstract and called from this base constructor, so a subclass override runs
			// before the subclass constructor body and cannot rely on fields that body sets.
			var mesh = AP(JI.UB(m));
			background = Dalvitro.Unity.TTT.Runtime.YL.LR(m,
				mesh, UM, null, "Background", null, 0, this, 1f, 1f);
			KM(0);
			JI.BB(this, null, global::iTween.EaseType.linear, null, cornerHeightY, null, global::iTween.LoopType.none, null);
		}

  	public static PCD GU(Action what, float? height = default, QD parent = null)
		{
			// A null height falls back to WG.BB applied twice to 64; the same default is used by
			// every factory below.
			var ret = IU("CancelPanel", 248, height ?? WG.BB(WG.BB(64f)), parent); 
			var button = RND.LR("CancelButton", "cancel", XQ.AO.WN.HD, UG.CB(new UG(23, 7)), ret, 1f, 1f, YM.None);
  		JI.KB(button, what);
			return ret;
		}
		
		public static PCD HU(Action what, float? height = default, QD parent = null, float delay = default)
		{
			var ret = LU("ContinuePanel", 310, height ?? WG.BB(WG.BB(64f)), parent, delay); 
			var button = RND.LR("ContinueButton", "continue", XQ.AO.WN.HD, UG.CB(new UG(20, 5)), ret, 1f, 1f, YM.None);
  		JI.KB(button, what);
			return ret;
		}

		/// <summary>
		/// GU and KU build through IU, while HU, JU and MU build through LU.
		/// </summary>
		public static PCD IU(string objectName, float width, float cornerHeightY, QD parent = default, float delay = default) {
			return new UMD(objectName, width, cornerHeightY, parent, delay);
		}

  	
  	public static PCD JU(Action what, float width, float? height = default, QD parent = null, float delay = default)
		{
			var ret = LU("PlayPanel", width, height ?? WG.BB(WG.BB(64f)), parent, delay);
			// The play button is created under parent rather than ret and then passed to ret.HM,
			// with BM set to 1 and AM to 0; KU does the same for its quit button.
			var playB = RND.LR("Play", "play", XQ.AO.WN.HD, UG.CB(new UG(22, 0)), parent, 0f, 1f, YM.None);
			ret.HM(playB);
			playB.BM = 1;
			playB.AM = 0;
  		JI.KB(playB, what);
			return ret;
		}
		
		public static PCD KU(Action what, float width, float? height = default, QD parent = null, float delay = default)
  	{
			var ret = IU("QuitPanel", width, height ?? WG.BB(WG.BB(64f)), parent, delay);
			var quitB = RND.LR("Quit", "quit", XQ.AO.WN.HD, UG.CB(new UG(15, 0)), parent, 0f, 1f, YM.None);
			ret.HM(quitB);
			quitB.BM = 1;
			quitB.AM = 0;
  		JI.KB(quitB, what);
			return ret;
  	}
		
		public static PCD LU(string objectName, float width, float cornerHeightY, QD parent = default, float delay = default) {
			return new LND(objectName, width, cornerHeightY, parent, delay);
		}

  	public static PCD MU(Action what, float? height = default, QD parent = null, float delay = default)
		{
			var ret = LU("SelectPanel", 240, height ?? WG.BB(WG.BB(64f)), parent, delay);
			var button = RND.LR("SelectButton", "select", XQ.AO.WN.HD, UG.CB(new UG(26, 3)), ret, 1f, 1f, YM.None);
  		JI.KB(button, what);
			return ret;
		}

  	public PCD NU(float start = 0, float end = 0.4f) {
  			JI.MB(this, start, global::iTween.EaseType.linear, end, null, global::iTween.LoopType.none, null);
  			return this;
  	}

		public PCD MN(float start = 0, float end = 0.4f, Action what = default(Action)) {
			ZJ.EB(this, 0, start, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, end, null, what);
			return this;
		}
  	
  	/// <summary>
  	/// The background is disposed before base.RM runs.
  	/// </summary>
  	protected override void RM() {
			UJ.AB(background);
			base.RM();
  	}
  	
  	protected abstract Mesh AP(YK exist);
	}
}
