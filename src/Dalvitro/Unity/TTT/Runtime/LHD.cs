/*
 * Puts one player together. It builds a WKD motor and the helpers that all read that same motor:
 * smoothers, platform rotation and dynamics, feedback, audio and the rigidbody motor. It
 * subscribes to camera phases, drag input, bus messages and settings. Drag events drive _state,
 * the platform and the smoothers. A ball hit reported by the motor is packed with smoothed data
 * into a ZJC for the rigidbody motor, whose LB completion passes the hit out through HD. Camera
 * phases swap the rigidbody motor's OB and NB processors, and _state is replaced each time the
 * input method changes.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class LHD : XGD, IDisposable {
		private readonly FFD _graphicFeedback;		// Player feedback marker
		private readonly OYC _rigidbodyMotor;			// Player motor
		private readonly WKD _playerMotor;		// Player motor
		
		private readonly GFD _audio;				// Player audio component
		
		private readonly UK<Vector3> _smootherSpeed;		// Smoothed speed
		private readonly HHD _platformRotation;	// Platform rotation
		private readonly XDC _cameraControl;					// Camera control
		private readonly VC _cVisibility;
		private readonly XJC _strikeProcessor;	// Data for strike processor
		private readonly Func<YJC> _wrapInDataFactory;		// Create data info for wrapIn
		private readonly SB _ballSmoother;		// Ball position
		private readonly UK<Vector3> _smootherBall;		// Smoothed ball position
		private readonly HFD _platformDynamics;	// platform dynamics
		private readonly PYC _models;			// Player models
		private readonly PB _inputMotor;		// Movements input
		
		private Action<FJD> _hitCallback;			// callback that is sent when the player hits something. The out is the hit information (which might be null)
		private AFD _state;		// State
		private bool _isDisposed;
		private Action _actionCallback;		// callback that is sent when the player wants to perform some action
		private FJD _lastHit;		// the last hit that occoured on this player
		private LJD _aim;		// The aim for this player
		private PFD _playerId;
		private Func<float> _feedbackTarget;

		public LJD SF {
			get { return _aim; }
			private set { _aim = value; }
		}

		public LHD( VFD a, XDC b, KFB d, int e, int f, XJC g, bool h=true ) {
			// Both callbacks start as empty lambdas, so RestoreAimFinished and the MB handler can
			// call them with no null check even before anyone subscribes.
			_hitCallback = player => {};
			_actionCallback = () => {};
			_strikeProcessor = g;
			_cVisibility = new VC();
			// The factory reads _ballSmoother and _smootherBall only when it is called, so it may
			// be created before they are assigned, but it must not run before the constructor
			// finishes.
			_wrapInDataFactory = () => new YJC( _ballSmoother.HB, _smootherBall.HB() );

			FD = a;
			_playerMotor = new WKD( e, f, d, false, a.PB );
			_playerMotor.QO += OnPlayerMotorHitsBall;		//When hitted ball
			_ballSmoother = OI.AB();
			
			
			// Each smoother samples through a lambda, so it reads the motor's VL or the ball's HB
			// at sampling time rather than a copy taken here.
			_smootherSpeed = new UK<Vector3>( 0.01f, 3, () => _playerMotor.VL );
			_smootherBall = new UK<Vector3>( 0.03f, 3, () => _ballSmoother.HB );
			
			_platformRotation = new HHD( _playerMotor );
			_platformDynamics = new HFD( _playerMotor );
			
			_graphicFeedback = new FFD( _playerMotor );
			_audio = new GFD( _playerMotor );
			
			_rigidbodyMotor = new OYC( _playerMotor );
			_rigidbodyMotor.NB = _strikeProcessor.EC();
			// This goes through a lambda instead of adding _actionCallback itself, so handlers
			// added later through ID are still reached. Delegates are immutable, and adding the
			// field directly would freeze the current list.
			_rigidbodyMotor.MB += () => _actionCallback();
			_rigidbodyMotor.LB += RestoreAimFinished;
			
			
			
			// Gives a target of 0 until an owner assigns TF; TacticalStart reads it when the
			// tactical phase starts.
			TF = () => 0f;
			SF = new LJD( h );
			
			_cameraControl = b;
			_cameraControl.HE += BallNeedsOffsetAtStartPosition;
			_cameraControl.IE += ServeStart;
			_cameraControl.KD += StartKeyframe;
			_cameraControl.JE += TacticalStart;
			_cameraControl.RD += TacticalEnd;
			_cameraControl.KE += ActionEnd;		//When player actioned final action
			_cameraControl.LE += ReplayStart;
			_cameraControl.ME += NetStart;
			_cameraControl.OE += ScoreStart;

			_models = new PYC();
			UMC.JB( Dalvitro.Unity.TTT.Runtime.MB.NB );
			UMC.FB( Dalvitro.Unity.TTT.Runtime.MB.NB, _models );
			// The input motor comes from the models registered just above, and its three events
			// drive the drag and release handlers below.
			_inputMotor = _models.IM<PB>();
			_inputMotor.GI += HandleOnBeginHitDrag;
			_inputMotor.CI += HandleOnBeginFirstHitDrag;
			_inputMotor.OK += HandleOnReleaseHit;
			
			// These bus subscriptions are tied to _cVisibility. Dispose disposes that object and
			// does not remove them one by one as it does the events.
			BD.AD.WC<ENB>( OnAppRotationChanged, _cVisibility );
			BD.AD.WC<NS>( OnFrameEnd, _cVisibility );
			
			JPB.UB.UB += OnPlayerTypeChanged;
			JPB.UB.VB += CameraFeedbackEnabledChanged;
			JPB.UB.WB += AudioFeedbackEnabledChanged;
			JPB.UB.XB += InputMethodChanged;

			// Applies the current settings at once. InputMethodChanged must come first because it
			// creates _state, which every later state call dereferences; with no input-method
			// notice, KD or QD would hit a null state.
			InputMethodChanged( JPB.UB.EC );
			OnPlayerTypeChanged( JPB.UB.AC );
			AudioFeedbackEnabledChanged( JPB.UB.DC );

		}

		public NFB GD {
			get { return _playerMotor; }		// Player motor component
		}

		public PFD FD {
			get { return _playerId; }
			private set { _playerId = value; }			// Player "index/number"
		}

		public Func<float> TF {
			get { return _feedbackTarget; }
			set { _feedbackTarget = value; }
		}

		public event Action<FJD> HD {
			add { _hitCallback += value; }
			remove { _hitCallback -= value; }
		}
		public event Action ID {
			add { _actionCallback += value; }
			remove { _actionCallback -= value; }
		}

		public void Dispose() {
			// The flag makes a second Dispose do nothing, so events are not removed twice and
			// helpers are not passed twice to UJ.AB.
			if (_isDisposed) { return; }
			_isDisposed = true;
			_cVisibility.Dispose();
	
			JPB.UB.UB -= OnPlayerTypeChanged;
			JPB.UB.VB -= CameraFeedbackEnabledChanged;
			JPB.UB.WB -= AudioFeedbackEnabledChanged;
			JPB.UB.XB -= InputMethodChanged;
			
			_cameraControl.HE -= BallNeedsOffsetAtStartPosition;
			_cameraControl.IE -= ServeStart;
			_cameraControl.KD -= StartKeyframe;
			_cameraControl.JE -= TacticalStart;
			_cameraControl.RD -= TacticalEnd;
			_cameraControl.KE -= ActionEnd;
			_cameraControl.LE -= ReplayStart;
			_cameraControl.ME -= NetStart;
			_cameraControl.OE -= ScoreStart;
			
			UJ.AB( SF );
			
			UJ.AB( _playerMotor );
			
			UJ.AB( _smootherSpeed );
			UJ.AB( _smootherBall );
			
			UJ.AB( _models );
			
			UJ.AB( _graphicFeedback );
			
			UMC.MB( Dalvitro.Unity.TTT.Runtime.MB.NB );
			UMC.LB( Dalvitro.Unity.TTT.Runtime.MB.NB );
		}

		public void JD( GYB component ) {
			_cameraControl.PE( component );
		}
		public void KD() {
			_state.LB();
		}
		/// <summary>
		/// Runs UMC.IB on the shared key, calls JB on both smoothers and QB on the aim, and only
		/// then updates the state.
		/// </summary>
		public void LD() {
			UMC.IB( Dalvitro.Unity.TTT.Runtime.MB.NB );
			_smootherSpeed.JB();
			_smootherBall.JB();
			SF.QB();
			KD();   //Update State
		}
		public void MD() {
		}
		public void ND() {
			UMC.KB( Dalvitro.Unity.TTT.Runtime.MB.NB );
			QD();
			SF.RB();
		}
		public void OD() {
			UMC.KB( Dalvitro.Unity.TTT.Runtime.MB.NB );
			QD();
		}


		public void PD( FJD hit ) {
			_lastHit = hit;
			
			_graphicFeedback.KB( hit );
		}
		public void QD() {
			_state.NB();
		}

		/// <summary>
		/// Takes SF.NB back out of WS, undoing the addition that TacticalStart makes.
		/// </summary>
		private void BallNeedsOffsetAtStartPosition() {
			_playerMotor.WS -= SF.NB;
			SF.OB();
		}
		private void ServeStart() {
			_rigidbodyMotor.UB();
		}
		private void StartKeyframe() {
			_graphicFeedback.LB();
		}
		/// <summary>
		/// Release ends a drag: the state gets PB, the smoothers get JB, and the rigidbody motor
		/// gets UB only while the motor's OL is false, which mirrors the TB call in
		/// HandleOnBeginHitDrag.
		/// </summary>
		private void HandleOnReleaseHit( Vector3 releasedPosition ) {
			_state.PB();
			_smootherSpeed.JB();
			_smootherBall.JB();
			
			if( false == _playerMotor.OL )
				_rigidbodyMotor.UB();
		}
		private void HandleOnBeginHitDrag( Vector3 startPosition ) {
			if( false == _playerMotor.OL )
				_rigidbodyMotor.TB();

			_state.OB( startPosition );		// Update model
			_platformRotation.CB();
			_platformDynamics.DB();
			_smootherSpeed.IB();
			_smootherBall.IB();
		}
		private void HandleOnBeginFirstHitDrag( Vector3 startPosition ) {
			_state.MB( startPosition );
			_platformRotation.BB();
			_platformDynamics.CB();
			_graphicFeedback.JB();
			_audio.EB( _smootherSpeed.HB() );
		}


		
		/// <summary>
		/// Runs when the rigidbody motor raises LB. It calls QB with 0.4 and UB on the rigidbody
		/// motor, sends UID to the camera, calls the hit's JP with its VL and WL.BB, and finally
		/// hands the hit to the HD subscribers.
		/// </summary>
		private void RestoreAimFinished( FJD hit, Vector3 aimTarget ) {
			_rigidbodyMotor.QB( 0.4f );
			_rigidbodyMotor.UB();
			_graphicFeedback.MB();
			
			JD( new UID() );
			
			
			hit.JP.JB(
				hit.VL,
				hit.WL.BB
			);
			_hitCallback( hit );
		}
		
		
		
		private void OnAppRotationChanged( ENB _ ) {
			_playerMotor.MO( _.GC );
		}
		
		
		
		/// <summary>
		/// Packs the raw motor VL, smoothed speed, raw ball position and smoothed ball position,
		/// all sampled at the moment of the hit, and passes them with the hit to the rigidbody
		/// motor.
		/// </summary>
		private void OnPlayerMotorHitsBall( FJD hit ) {	// event - PlayerMotor has a ball
			ZJC customData = new ZJC(
				_playerMotor.VL,
				_smootherSpeed.HB(),
				_ballSmoother.HB,
				_smootherBall.HB()
			);
			_rigidbodyMotor.PB( hit, customData );
		}
		/// <summary>
		/// ZOB.BB selects IFD. Any other value first sets the motor's KM to 0, then selects CFD and
		/// copies the CC setting into the new state's KB. The old state is dropped.
		/// </summary>
		private void InputMethodChanged( ZOB _ ) {
			if( _ == ZOB.BB ) {
				UpdateState( new IFD( _playerMotor, _models ) );
			}
			else {
				_playerMotor.KM( 0f );
				UpdateState( new CFD( _playerMotor, _models ) );
				_state.KB = JPB.UB.CC;
			}
		}
		private void OnPlayerTypeChanged( APB _ ) {
			_playerMotor.RO = _;
			// Player type AB gets 2.9 for the feedback IB, and every other type gets 3.
			_graphicFeedback.IB = ( _ == APB.AB ) ? 2.9f : 3f;
		}
		private void CameraFeedbackEnabledChanged( float _ ) {
			_state.KB = _;
		}
		private void AudioFeedbackEnabledChanged( float _ ) {
			_playerMotor.XS = GK.WB( _, 0.3f, 1f );
		}
		private void OnFrameEnd( NS _ ) {
			_playerMotor.RS( _.XB );
		}



		/// <summary>
		/// Starts tactical aiming from the last stored hit and the TF target. The completion
		/// callback posts VJB and sends ZYC to the camera. Adding SF.NB to WS is undone in
		/// TacticalEnd and BallNeedsOffsetAtStartPosition.
		/// </summary>
		private void TacticalStart() {
			_rigidbodyMotor.RB();
			SF.PB(
				_lastHit,
				_feedbackTarget(),
				_rigidbodyMotor.SB,
				_rigidbodyMotor.RB,
				() => {
					BD.AD.OC( new VJB() );
					JD( new ZYC() );
				}
			);
			_playerMotor.WS += SF.NB;
		}
		private void TacticalEnd() {
			BD.AD.OC( new VJB() );
			_playerMotor.WS -= SF.NB;
			SF.MB();
			SF.OB();
		}
		private void ActionEnd() {
			_graphicFeedback.MB();
		}
		/// <summary>
		/// Every new state gets JB set to PGD.AB before it is used.
		/// </summary>
		private void UpdateState( AFD a ) {
			_state = a;
			_state.JB = PGD.AB;
		}
		/// <summary>
		/// Replay calls TB only while OL is true. It builds an FC processor over the motor's OQ and
		/// restores NB to EC, matching the constructor.
		/// </summary>
		private void ReplayStart() {
			if( _playerMotor.OL ) {
				_rigidbodyMotor.TB();
			}
			
			var c = _strikeProcessor.FC();
			c.SC( _playerMotor.OQ, _playerMotor, _wrapInDataFactory, false );
			
			_rigidbodyMotor.OB = c;
			_rigidbodyMotor.NB = _strikeProcessor.EC();
		}
		/// <summary>
		/// At the net, the rigidbody motor always gets a new RCD and an IHD, whatever the strike
		/// processor holds.
		/// </summary>
		private void NetStart() {
			_rigidbodyMotor.TB();
			_rigidbodyMotor.OB = new RCD();
			_rigidbodyMotor.NB = new IHD();
		}
		/// <summary>
		/// Score always calls TB, then uses an HC processor over the motor's KP, with NB from GC.
		/// </summary>
		private void ScoreStart() {
			_rigidbodyMotor.TB();
			
			var c = _strikeProcessor.HC();
			c.SC( _playerMotor.KP, _playerMotor, _wrapInDataFactory, false );
			
			_rigidbodyMotor.OB = c;
			_rigidbodyMotor.NB = _strikeProcessor.GC();
		}


	}
}
