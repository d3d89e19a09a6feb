/*
 * Drives the player's bat VND. Touch input moves it through the current control scheme, and the
 * guide, indicator, follow and swing helpers react to each move. When the bat touches a ball, a
 * snapshot of bat and pointer values goes to the shot controller, whose hit event stops following,
 * sends a TLD to the state machine and raises HD. State machine events switch shot strategies and
 * start or end serve handling in SF. Settings events change handedness, sensitivity, bat scale and
 * control scheme, and Dispose detaches those handlers and releases the owned parts once.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
public sealed class KKD : YJD, IDisposable
{
	public IOB GD
	{
		get
		{
			return this.bat;
		}
	}

	public QID FD
	{
		get;
		private set;
	}

	public KMD SF
	{
		get;
		private set;
	}

	public Func<float> TF
	{
		get;
		set;
	}

	private EMD currentBall;

	public KKD(WID settings, ZT stateMachine, FOB table, int batIndex, int side, FRC factories, bool showHints = true)
	{
		this.factories = factories;
		this.subscriptions = new TC();
		// The lambda reads pointer and pointerVelocity each time it is called, so it does not
		// matter that they are assigned further down.
		Func<GRC> pointerState = delegate
		{
			return new GRC(this.pointer.HB, this.pointerVelocity.HB());
		};
		this.pointerStateProvider = pointerState;
		
		this.FD = settings;
		
		this.bat = new VND(batIndex, side, table, false, settings.NB);
		this.bat.YO += this.OnBatContact;
		
		this.pointer = EI.AB();
		
		// Bat samples use smoothing 0.01 and pointer samples use 0.03, both with 3 samples; each
		// position is read through a lambda, so it stays current.
		float batSmoothing = 0.01f;
		int batSamples = 3;
		Func<Vector3> batPosition = () => this.bat.CM;
		this.batVelocity = new IK<Vector3>(batSmoothing, batSamples, batPosition);
		
		float pointerSmoothing = 0.03f;
		int pointerSamples = 3;
		Func<Vector3> pointerPosition = () => this.pointer.HB;
		this.pointerVelocity = new IK<Vector3>(pointerSmoothing, pointerSamples, pointerPosition);
		
		// Forwards the shot controller's MB event to ID subscribers through the field, so handlers
		// added to ID later are still reached.
		Action raiseShot = delegate
		{
			this.shotHandlers.Invoke();
		};
		
		this.batGuide = new GKD(this.bat);
		
		this.batIndicator = new IID(this.bat);
		
		this.followController = new GID(this.bat);

		this.swingEffect = new HID(this.bat);

		var controller = new FCD(this.bat);
		controller.NB = this.factories.MC.Invoke();
		this.shotController = controller;
		this.shotController.MB += raiseShot;
		this.shotController.LB += this.OnBallHit;

		// Defaults to 0; StartServe reads the value once per serve and hands it to SF.PB.
		this.TF = delegate
		{
			return 0.0f;
		};

		this.SF = new KMD(showHints);

		this.stateMachine = stateMachine;
		// Each state machine event maps to one private handler below; together they cover serve
		// start and end, following, disabling shots and the player, idle or opponent strategy.
		this.stateMachine.HE += new FLD(this.StopServeTracking);
		this.stateMachine.IE += new FLD(this.DisableShotController);
		this.stateMachine.KD += new FLD(this.ResetFollow);
		this.stateMachine.JE += new FLD(this.StartServe);
		this.stateMachine.RD += new FLD(this.EndServe);
		this.stateMachine.KE += new FLD(this.StopFollowing);
		this.stateMachine.LE += new FLD(this.UsePlayerStrategy);
		this.stateMachine.ME += new FLD(this.UseIdleStrategy);
		this.stateMachine.OE += new FLD(this.UseOpponentStrategy);
		
		this.inputReceiver = new GCD();
		
		// The input receiver is registered under KB.NB; Dispose undoes this with KB and JB on the
		// same key.
		PTC.HB(KB.NB);
		PTC.EB(KB.NB, this.inputReceiver);

		this.touchInput = this.inputReceiver.PM<NB>();
		this.touchInput.AI += new Action<Vector3>(this.OnTouchBegan);
		this.touchInput.WH += new Action<Vector3>(this.OnTouchMoved);
		this.touchInput.IK += new Action<Vector3>(this.OnTouchEnded);
		// Message subscriptions go into the subscriptions collection so Dispose can drop them all
		// with one call.
		ZC.YC.WC<OVB>(new Action<OVB>(this.OnBatMessage), this.subscriptions);
		ZC.YC.WC<CS>(new Action<CS>(this.OnBatAppearanceMessage), this.subscriptions);
		SXB.WB.UB += new Action<JXB>(this.OnHandednessChanged);
		SXB.WB.VB += new Action<float>(this.OnSensitivityChanged);
		SXB.WB.WB += new Action<float>(this.OnBatScaleChanged);
		SXB.WB.XB += new Action<IXB>(this.OnControlModeChanged);
		// Applies current settings at once; the control mode must come first, because
		// controlScheme is null until a scheme is set and KD, QD and the touch handlers all use
		// it.
		this.OnControlModeChanged(SXB.WB.EC);
		this.OnHandednessChanged(SXB.WB.AC);
		this.OnBatScaleChanged(SXB.WB.DC);
	}

	public event Action<EMD> HD
	{
		add
		{
			this.ballHitHandlers = (Action<EMD>)Delegate.Combine(this.ballHitHandlers, value);
		}
		remove
		{
			this.ballHitHandlers = (Action<EMD>)Delegate.Remove(this.ballHitHandlers, value);
		}
	}
	
	private Action<EMD> ballHitHandlers = delegate
	{
	};
	
	private BID controlScheme;

	public event Action ID
	{
		add
		{
			this.shotHandlers = (Action)Delegate.Combine(this.shotHandlers, value);
		}
		remove
		{
			this.shotHandlers = (Action)Delegate.Remove(this.shotHandlers, value);
		}
	}
	
	private bool disposed;
	
	private Action shotHandlers = delegate
	{
	};
	
	public void Dispose()
	{
		// The disposed flag makes repeated calls do nothing.
		if (!this.disposed)
		{
			this.disposed = true;
			this.subscriptions.Dispose();
			// Removal works with a new delegate because delegates with the same target and method
			// compare equal.
			SXB.WB.UB -= new Action<JXB>(this.OnHandednessChanged);
			SXB.WB.VB -= new Action<float>(this.OnSensitivityChanged);
			SXB.WB.WB -= new Action<float>(this.OnBatScaleChanged);
			SXB.WB.XB -= new Action<IXB>(this.OnControlModeChanged);
			IJ.AB(this.SF);
			IJ.AB(this.bat);
			IJ.AB(this.batVelocity);
			IJ.AB(this.pointerVelocity);
			IJ.AB(this.inputReceiver);
			IJ.AB(this.followController);
			PTC.KB(KB.NB);
			PTC.JB(KB.NB);
		}
	}

	public void JD(DU trigger)
	{
		this.stateMachine.PE(trigger);
	}

	public void KD()
	{
		this.controlScheme.LB();
	}

	public void LD()
	{
		// Resets both samplers and SF and then resumes the control scheme through KD; ND and OD do
		// the reverse, and ND also calls SF.RB.
		PTC.GB(KB.NB);
		this.batVelocity.JB();
		this.pointerVelocity.JB();
		this.SF.QB();
		this.KD();
	}
	
	public void MD()
	{
	}
	
	public void ND()
	{
		PTC.IB(KB.NB);
		this.QD();
		this.SF.RB();
	}

	public void OD()
	{
		PTC.IB(KB.NB);
		this.QD();
	}

	public void PD(EMD ball)
	{
		this.currentBall = ball;
		this.followController.KB(ball);
	}

	public void QD()
	{
		this.controlScheme.NB();
	}

	private void StopServeTracking()
	{
		// Detaches SF from bat position updates and finishes with SF.OB, like EndServe but without
		// sending HSB or calling SF.MB.
		this.bat.ZS -= new Action<Vector3>(this.SF.NB);
		this.SF.OB();
	}

	private void DisableShotController()
	{
		this.shotController.UB();
	}
	
	private void ResetFollow()
	{
		this.followController.LB();
	}
	
	private void OnTouchEnded(Vector3 position)
	{
		this.controlScheme.PB();
		this.batVelocity.JB();
		this.pointerVelocity.JB();
		// Matches OnTouchBegan: the shot controller is toggled on touch only while bat.WL is
		// false.
		if (!this.bat.WL)
		{
			this.shotController.UB();
		}
	}
	
	private void OnTouchBegan(Vector3 position)
	{
		if (!this.bat.WL)
		{
			this.shotController.TB();
		}
		this.controlScheme.OB(position);
		this.batGuide.CB();
		this.batIndicator.DB();
		this.batVelocity.IB();
		this.pointerVelocity.IB();
	}
	
	private void OnTouchMoved(Vector3 position)
	{
		this.controlScheme.MB(position);
		this.batGuide.BB();
		this.batIndicator.CB();
		this.followController.JB();
		// The swing effect gets the current smoothed bat velocity on every move.
		this.swingEffect.EB(this.batVelocity.HB());
	}
	
	private void OnBallHit(EMD ball, Vector3 point)
	{
		// The TLD trigger reaches the state machine before the ball's own call and before HD
		// handlers run, so those handlers see the state after the hit.
		this.shotController.QB(0.4f);
		this.shotController.UB();
		this.followController.MB();
		this.stateMachine.PE(new TLD());
		ball.OP.JB(ball.CM, ball.DM.BB);
		this.ballHitHandlers.Invoke(ball);
	}
	
	private void OnBatMessage(OVB message)
	{
		this.bat.UO(message.GC);
	}
	
	private void OnBatContact(EMD ball)
	{
		// Takes a snapshot at the moment of contact: bat position, bat velocity, pointer position
		// and pointer velocity.
		var batState = new HRC(this.bat.CM, this.batVelocity.HB(), this.pointer.HB, this.pointerVelocity.HB());
		this.shotController.PB(ball, batState);
	}
	
	private void OnControlModeChanged(IXB mode)
	{
		// IXB.BB picks JID and returns early, so only the DID branch zeroes the bat with RM and
		// copies the stored sensitivity from SXB.WB.CC.
		if (mode == IXB.BB)
		{
			this.SetControlScheme(new JID(this.bat, this.inputReceiver));
			return;
		}
		this.bat.RM(0.0f);
		this.SetControlScheme(new DID(this.bat, this.inputReceiver));
		this.controlScheme.KB = SXB.WB.CC;
	}
	
	private void OnHandednessChanged(JXB handedness)
	{
		this.bat.ZO = handedness;
		// Handedness value 0 gives the follow controller 2.9; any other value gives 3.
		this.followController.IB = (int)handedness == 0 ? 2.9f : 3f;
	}
	
	private void OnSensitivityChanged(float sensitivity)
	{
		this.controlScheme.KB = sensitivity;
	}
	
	private void OnBatScaleChanged(float scale)
	{
		this.bat.AT = UJ.YB(scale, 0.3f, 1f);
	}
	
	private void OnBatAppearanceMessage(CS message)
	{
		this.bat.TS(message.XB);
	}
	
	private void StartServe()
	{
		this.shotController.RB();
		// Uses currentBall as last set by PD and the TF value; SF gets the shot controller's SB
		// and RB as callbacks and OnServeTimeout for expiry.
		this.SF.PB(this.currentBall, this.TF.Invoke(), new Action(this.shotController.SB), new Action(this.shotController.RB), new Action(this.OnServeTimeout));
		// SF.NB receives bat position events only while a serve is tracked; EndServe and
		// StopServeTracking detach it.
		this.bat.ZS += new Action<Vector3>(this.SF.NB);
	}
	
	private void EndServe()
	{
		// Sends HSB just as OnServeTimeout does, then detaches SF and calls MB and OB on it.
		ZC.YC.OC<HSB>(new HSB());
		this.bat.ZS -= new Action<Vector3>(this.SF.NB);
		this.SF.MB();
		this.SF.OB();
	}
	
	private void StopFollowing()
	{
		this.followController.MB();
	}
	
	private void SetControlScheme(BID scheme)
	{
		this.controlScheme = scheme;
		// Every newly set scheme gets its JB value from QJD.AB.
		this.controlScheme.JB = QJD.AB;
	}
	
	private void UsePlayerStrategy()
	{
		// Unlike the touch handlers, this calls TB only when bat.WL is true; the player strategy
		// uses bat.TQ and factories NC and MC.
		if (this.bat.WL)
		{
			this.shotController.TB();
		}
		var strategy = this.factories.NC.Invoke();
		strategy.SC(this.bat.TQ, this.bat, this.pointerStateProvider, false);
		this.shotController.OB = strategy;
		this.shotController.NB = this.factories.MC.Invoke();
	}
	
	private void UseIdleStrategy()
	{
		this.shotController.TB();
		// The idle strategy uses fixed SFD and HKD instances instead of factory output.
		this.shotController.OB = new SFD();
		this.shotController.NB = new HKD();
	}
	
	private void UseOpponentStrategy()
	{
		// The opponent strategy always calls TB, builds from factory PC with bat.QP, and takes NB
		// from factory OC.
		this.shotController.TB();
		var strategy = this.factories.PC.Invoke();
		strategy.SC(this.bat.QP, this.bat, this.pointerStateProvider, false);
		this.shotController.OB = strategy;
		this.shotController.NB = this.factories.OC.Invoke();
	}
	
	private void OnServeTimeout()
	{
		ZC.YC.OC<HSB>(new HSB());
		this.JD(new MCD());
	}
	
	private VND bat;
	
	private GID followController;
	
	private FCD shotController;
	
	private IK<Vector3> batVelocity;
	
	private GKD batGuide;

	private ZT stateMachine;

	private TC subscriptions;
	
	private FRC factories;
	
	private Func<GRC> pointerStateProvider;

	private QB pointer;
	
	private IK<Vector3> pointerVelocity;

	private IID batIndicator;

	private GCD inputReceiver;

	private HID swingEffect;
	
	private NB touchInput;
}
}
