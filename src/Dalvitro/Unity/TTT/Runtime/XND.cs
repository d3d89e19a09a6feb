/*
 * A panel that raises UQ when a close is requested through closeTrigger, but only while isOpen is
 * true. OO opens it at once, and RW opens it with a 0.5 tween that attaches the trigger only when
 * the tween ends. UM marks it closed, detaches with CB and tweens it out, and ZM detaches with BB.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
public sealed class XND : LL, WND
{
	private readonly UBB closeTrigger;
	
	private bool isOpen;

	public event Action UQ
	{
		add
		{
			this.closeRequested = (Action)Delegate.Combine(this.closeRequested, value);
		}
		remove
		{
			this.closeRequested = (Action)Delegate.Remove(this.closeRequested, value);
		}
	}
	
	private Action closeRequested;

	public void OO()
	{
		this.isOpen = true;
		// Jumps straight to the open value that RW reaches by tweening.
		base.HM = OG.BB(OG.BB(10f));
		this.closeTrigger.DB(new Action(this.RequestClose));
	}

	public override OD UM()
	{
		NJ.XB(this, true);
		// isOpen is cleared before the tween starts, so requests during the close animation are
		// ignored.
		this.closeTrigger.CB(new Action(this.RequestClose));
		this.isOpen = false;
		ZH.PB(this, null, iTween.EaseType.linear, 0.5f, null, iTween.LoopType.none, null);
		return this;
	}
	
	public void RW()
	{
		this.isOpen = true;
		// isOpen is set before the tween, but ListenForClose only attaches the trigger when the
		// tween completes.
		ZH.QB(this, null, iTween.EaseType.linear, true, null, 0.5f, null, OG.BB(OG.BB(10f)), null, iTween.LoopType.none, new Action(this.ListenForClose), null);
	}
	
	protected override void ZM()
	{
		base.ZM();
		this.closeTrigger.BB(new Action(this.RequestClose));
		ZC.YC.CC -= new Action(this.RequestClose);
	}
	
	private void OnBackRequested()
	{
		bool blocked = MD.DB<FCB>().RB;
		if (blocked)
		{
			return;
		}
		this.RequestClose();
	}
	
	private void RequestClose()
	{
		// Requests that arrive while closed are dropped.
		if (this.isOpen)
		{
			this.closeRequested.Invoke();
		}
	}

	private void ListenForClose()
	{
		this.closeTrigger.DB(new Action(this.RequestClose));
	}
}
}
