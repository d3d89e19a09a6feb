/*
 * Wraps one ball GameObject: it builds the model with an instantiator, textures it by kind,
 * creates a separate shadow object and adds a BallAttributes component that holds nearly all of
 * the ball's state, so most properties here just forward to it. Movement is split between a 3D
 * IBallMotion and a 2D IRollVecProducer. ResetToInitialLandingNextToKick starts both and passes
 * them delegates back into this class: position and velocity getters, onRoll, onMotionEnd and
 * velocity setters. Stop, InitializeAfterKicked and BeginMotionLogic3D/2D swap them out, and
 * Hide/Restore pause and resume them. Each frame UpdateImpl moves the shadow, retints the trail
 * and turns the ball toward the stage look target.
 */
using System;
using UnityEngine;

using Lanrimex.Unity.Core.Graphic;

namespace Dalvitro.Unity.TTT.Runtime
{
	[DebugLog(
		DebugLogAttribute.ELevel.Warn,
		"/logs/umpireAndBall.log",
		false,
		"")]
	[DebugLog(
		DebugLogAttribute.ELevel.Warn,
		"/logs/ball.log",
		false,
		"")]
public sealed class Ball : MoveObj, IBall, IFxObj, IDisposable, IDalvitroObject
{
	/// <summary>
	/// Selects the texture in use(); any value not listed there falls through to the white texture.
	/// </summary>
	public enum EKind
	{
		eBallWhite = 0,
		eBallGreen = 1,
		eBallRed = 2,
		eBallPink = 3,
		eBallBlue = 4,
	}

	public static float sHitDuringMs;

	/// <summary>
	/// Assigned in the private constructor, which both public constructors chain to, so it is
	/// always set; UpdateImpl turns the ball toward it every frame.
	/// </summary>
	private readonly StageActor mLookTarget;
	private readonly BallAttributes mAttributes;
	private readonly TrailRenderer mTrailRenderer;
	/// <summary>
	/// Gates updateTrail. Only the kind-based constructor sets it true, and LockCorOnBound clears
	/// it, so balls wrapped from an existing GameObject never retint their trail.
	/// </summary>
	private bool mIsStartTrailCheck;
	/// <summary>
	/// Velocity saved by Hide just before freezing, written back by Restore.
	/// </summary>
	private Vector3 mLastBeforeSpeed;
	private bool mIsHidden;
	private BallStretcher hornStretcher;
	private BallTrailStretcher trailStretcher;
	/// <summary>
	/// Speed magnitude from the previous updateTrail call, used to detect changes and the drop
	/// below 10.
	/// </summary>
	private float mLastSpeed;

	/// <summary>
	/// Wraps an object that already carries BallAttributes; unlike the other constructor it creates
	/// no shadow, trail lookup, stretchers or collision emitter.
	/// </summary>
	public Ball(GameObject iObj) : this()
	{
		base.gameObjects = iObj;
		this.mAttributes = base.gameObjects.GetComponent<BallAttributes>();
	}

	public Ball(
		EKind iKind,
		string iName = null,
		int?iIndex = null,
		Vector3?iPos = null,
		bool iIsPerspective = false,
		float? iTrailTime = null,
		bool iIsReceiveShadow = false)
		: this()
	{
		var ins = Globals.Engine.Instantiators.FxFrontUpper;
		var argPos = iPos;
		var obj = ins.InitializeObj(
			argPos,
			null,
			null,
			Models.Ball,
			iName ?? "Ball",
			null,
			null,
			false);
		obj.IsPnULayer = iIsPerspective;
		base.gameObjects = ((IDalvitroObject)obj).gameObjects;

		// Must be added before index and IsReceiveShadow are set, because both setters write into
		// this component.
		this.mAttributes = base.gameObjects.AddComponent<BallAttributes>();
		this.index = iIndex;
		this.IsReceiveShadow = iIsReceiveShadow;

		use(iKind);
		createShadow(iPos, obj);
		base.initialize();
		// The true argument includes inactive children, so a trail that starts disabled is still
		// found.
		var trailRenderers = base.gameObjects
			.GetComponentsInChildren<TrailRenderer>(true);
		mTrailRenderer =
			trailRenderers == null || trailRenderers.Length == 0
				? null
				: trailRenderers[0];
		if(mTrailRenderer != null
				&& iTrailTime.HasValue)
			mTrailRenderer.time = iTrailTime.Value;
		mIsStartTrailCheck = true;

		base.gameObjects.renderer.sharedMaterial.renderQueue =
			ERenderType.eBG;
		attachBallCollisionEmitters();
		hornStretcher = new BallStretcher(this);
		trailStretcher = new BallTrailStretcher(this);

		// BouncinessMax is set first because the Bounciness setter clamps to it: with the max
		// still at its default 0, min(0.65, 0) would store 0 instead of 0.65.
		BouncinessMax = 1.25f;
		Bounciness = 0.65f;
		mAttributes.BallPhysicsMaterial = new BallDefaultMaterial();
	}

	private Ball()
	{
		mLookTarget = StageObjs.Instance.LookTarget;
	}

	private IFxObj Shadow
	{
		get { return mAttributes.Shadow; }
		set { mAttributes.Shadow = value; }
	}

	private IBallMotion BallMotion
	{
		get { return mAttributes.BallMotion; }
		set { mAttributes.BallMotion = value; }
	}

	private IRollVecProducer RollVecProducer
	{
		get { return mAttributes.RollVecProducer; }
		set { mAttributes.RollVecProducer = value; }
	}

	/// <summary>
	/// Falls back through ForceVelocity, then ForcePosInSetOnKicked, then (1,1,1).
	/// </summary>
	public Vector3 ShadeScale
	{
		get
		{
			return
				(ForceVelocity
				?? ForcePosInSetOnKicked
				?? Vector3.one
				);
		}
	}

	public bool IsPerspective
	{
		get { return mAttributes.IsPerspective; }
		set { mAttributes.IsPerspective = value; }
	}
		
	/// <summary>
	/// The setter clamps to BouncinessMax and rounds before storing, then copies that same number
	/// onto the collider's shared material when a collider and material exist. Example: with max
	/// 1.25, setting 2.0 stores 1.25.
	/// </summary>
	public float Bounciness
	{
		get { return mAttributes.Bounciness; }
		set
		{
			var val = NumericUtil.Min(
						value,
						BouncinessMax);
			var rounded = NumericUtil.Round(val, 4);
			mAttributes.Bounciness = rounded;
			if (gameObjects != null
					&& gameObjects.collider != null
					&& gameObjects.collider.sharedMaterial != null)
			{
				gameObjects.collider.sharedMaterial.bounciness = rounded;
			}
		}
	}

	public int? index
	{
		get { return mAttributes.index; }
		private set { mAttributes.index = value; }
	}

	public Vector3? ForcePosInSet3D
	{
		get { return mAttributes.ForcePosInSet3D; }
		set { mAttributes.ForcePosInSet3D = value; }
	}

	public Vector3? ForcePosInSetOnKicked3D
	{
		get { return mAttributes.ForcePosInSetOnKicked3D; }
		set { mAttributes.ForcePosInSetOnKicked3D = value; }
	}

	/// <summary>
	/// Lowering the max below the current Bounciness pulls Bounciness down through its setter;
	/// raising the max leaves Bounciness unchanged.
	/// </summary>
	public float BouncinessMax
	{
		get { return mAttributes.BouncinessMax; }
		set
		{
			mAttributes.BouncinessMax = value;
			if(Bounciness > mAttributes.BouncinessMax)
				Bounciness = mAttributes.BouncinessMax;
		}
	}

	public Nullable<EBallFouledState> FouledState
	{
		get { return mAttributes.FouledState; }
		set { mAttributes.FouledState = value; }
	}

	public IShadowUpdater ShadowUpdater
	{
		get { return mAttributes.ShadowUpdater; }
		set { mAttributes.ShadowUpdater = value; }
	}

	public BallDefaultMaterial BallPhysicsMaterial
	{
		get { return mAttributes.BallPhysicsMaterial; }
	}

	public Vector3 RollVec
	{
		get { return mAttributes.RollVec; }
	}

	public Nullable<Vector3> ForceVelocity
	{
		get { return mAttributes.ForceVelocity; }
		set { mAttributes.ForceVelocity = value; }
	}

	/// <summary>
	/// Setting either forced position also clears ForcePosInSetBounciness.
	/// </summary>
	public Nullable<Vector3> ForcePosInSet
	{
		get { return mAttributes.ForcePosInSet; }
		set
		{
			mAttributes.ForcePosInSet = value;
			mAttributes.ForcePosInSetBounciness = null;
		}
	}

	public Nullable<Vector3> ForcePosInSetOnKicked
	{
		get { return mAttributes.ForcePosInSetOnKicked; }
		set
		{
			mAttributes.ForcePosInSetOnKicked = value;
			mAttributes.ForcePosInSetBounciness = null;
		}
	}

	public bool IsReceiveShadow
	{
		get { return mAttributes.IsReceiveShadow; }
		set { mAttributes.IsReceiveShadow = value; }
	}

	public Nullable<Vector3> VelOnHorn
	{
		get { return mAttributes.VelOnHorn; }
		private set { mAttributes.VelOnHorn = value; }
	}
			
	/// <summary>
	/// Goes through the attributes getter, which creates a RollVecProducerNone when none is set.
	/// </summary>
	public float CorVerOnSet
	{
		get { return mAttributes.RollVecProducer.CorVer; }
	}
			
	public Vector3 HornStretch
	{
		get { return mAttributes.HornStretch; }
		private set { mAttributes.HornStretch = value; }
	}

	/// <summary>
	/// Handlers are stored on BallAttributes. Its Awake and ResetState install a no-op handler,
	/// which lets ResetToInitialLandingNextToKick invoke the event without a null check.
	/// </summary>
	public event Action<IBall> Collided
	{
		add { mAttributes.Collided += value; }
		remove { mAttributes.Collided -= value; }
	}

	public void ToTranslucent()
	{
		gameObjects.renderer.sharedMaterial.renderQueue =
			ERenderType.eBG;
	}

	public void ToOpaque()
	{
		gameObjects.renderer.sharedMaterial.renderQueue =
			ERenderType.eFG0;
	}

	public override void Enter(float iSec = 0)
	{
		base.Enter(iSec);
		Shadow.Enter(iSec);
	}

	/// <summary>
	/// Does nothing and returns this when IsFadeOn is false; otherwise it exits the shadow and
	/// resets both motion strategies before the base exit.
	/// </summary>
	public override IFxObj Exit(float iSec = 0)
	{
		if(!IsFadeOn) return this;
		Shadow.Exit(iSec);
		BallMotion.Reset();
		RollVecProducer.Reset();
		return base.Exit(iSec);
	}

	/// <summary>
	/// The implicit bool test skips objects that are already destroyed; UnlockCorOnBound turns the
	/// same "Trail" child back on.
	/// </summary>
	public void ResetTrail()
	{
		if(!gameObjects) return;
		var trail = base.gameObjects.transform.FindChild("Trail");
		if(trail == null) return;
		trail.gameObject.active = false;
	}

	public void LockCorOnBound()
	{
		mIsStartTrailCheck = false;
	}

	public override IFxObj Vanish(float iSec = 0)
	{
		return base.Vanish(iSec);
	}

	public void UnlockCorOnBound()
	{
		var trail = base.gameObjects.transform.FindChild("Trail");
		if(trail == null) return;
		trail.gameObject.active = true;
	}

	/// <summary>
	/// Exits at once with 0 seconds, with no IsFadeOn check and no motion reset, unlike Exit.
	/// </summary>
	public override IFxObj ExitAll()
	{
		Shadow.Exit(0);
		return base.Exit(0);
	}

	/// <summary>
	/// Clears roll, horn and forced state, starts the 3D motion with callbacks into this ball, and
	/// starts the 2D producer only when ForcePosInSetOnKicked has a value. Collided fires last,
	/// after the new motion is set up.
	/// </summary>
	public void ResetToInitialLandingNextToKick()
	{
		mAttributes.RollVec = Vector3.zero;
		mAttributes.VelOnHorn = null;
		mAttributes.ForcePosInSet3D = null;
		mAttributes.HornStretch = Vector3.zero;
		ForceVelocity = null;

		BallMotion.Begin(
			get3DCurPos,
			get3DCurVelocity,
			onRoll,
			onMotionEnd,
			setForceVelocity);
		if(ForcePosInSetOnKicked.HasValue)
		{
			RollVecProducer.Begin(
				get2DCurVelocity,
				get2DCurPos,
				ForcePosInSetOnKicked.Value,
				setHornVelocity,
				resetRollVecProducer);
		}
		mAttributes.Collided(this);
	}
			
	/// <summary>
	/// The current strategies are reset before being replaced, so their running state ends before
	/// the default ArkLinear and RollVecProducerNone take over.
	/// </summary>
	public void InitializeAfterKicked()
	{
		mAttributes.RollVec = Vector3.zero;
		BallMotion.Reset();
		BallMotion = new ArkLinear();
		RollVecProducer.Reset();
		RollVecProducer = new RollVecProducerNone();
	}

	/// <summary>
	/// Records the shot position into ForcePosInSet3D and undoes OnKicked. Example: with Bounciness
	/// 0.65, OnKicked(0.9) saves 0.65 and sets 0.9; OnShot then restores 0.65 and clears the saved
	/// value.
	/// </summary>
	public void OnShot()
	{
		BallMotion.OnShot(this);
		RollVecProducer.OnShot();
		
		mAttributes.ForcePosInSet3D = position;
		
		if(mAttributes.BounninessOnLastKicked.HasValue)
		{
			Bounciness = mAttributes.BounninessOnLastKicked.Value;
			mAttributes.BounninessOnLastKicked = null;
		}
	}
		
	public void OnKicked(
		float? iChangingBouncinessVal)
	{
		// A null argument keeps the current bounciness, and nothing is saved for OnShot to
		// restore.
		if(!iChangingBouncinessVal.HasValue) return;
		
		// previous value
		mAttributes.BounninessOnLastKicked = Bounciness;
		
		// set current changing bounciness
		Bounciness = iChangingBouncinessVal.Value;
	}

	/// <summary>
	/// ResetState also replaces every Collided handler with a no-op and clears the forced positions
	/// and velocity.
	/// </summary>
	public void ResetBounciness()
	{
		Bounciness = 0.65f;
		mAttributes.ResetState();
	}

	/// <summary>
	/// The motion is unfrozen only long enough to write a zero velocity, then its previous frozen
	/// flag is put back.
	/// </summary>
	public void ClearVelocity()
	{
		var wasFrozen = base.motion.IsFrozen;
		if (wasFrozen)
			base.motion.IsFrozen = false;
		base.motion.Velocity = Vector3.zero;
		base.motion.IsFrozen = wasFrozen;
	}
			
	public void Stop()
	{
		mAttributes.RollVec = Vector3.zero;
		BallMotion.Reset();
		BallMotion = new ArkLinear();
		RollVecProducer.Reset();
		RollVecProducer = new RollVecProducerNone();
	}

	/// <summary>
	/// The velocity is saved before freezing so Restore can resume at the same speed; the collider
	/// is disabled so a hidden ball registers no hits.
	/// </summary>
	public void Hide()
	{
		mIsHidden = true;
		FadeUtil.FadeTo(this, 0.35f, false);
			
		// Stop movement
		BallMotion.Pause();
		RollVecProducer.OnHide();
			
		hornStretcher.OnHide();
		trailStretcher.OnHide();

		mLastBeforeSpeed = base.motion.Velocity;
		base.motion.IsFrozen = true;
		gameObjects.collider.enabled = false;
	}

	/// <summary>
	/// Unfreezes before writing the saved velocity back, the reverse of Hide's order.
	/// </summary>
	public void Restore()
	{
		mIsHidden = false;
		FadeUtil.FadeTo(this, 1f, false);
		
		// Restore
		base.motion.IsFrozen = false;
		base.motion.Velocity = mLastBeforeSpeed;
		base.gameObjects.collider.enabled = true;
		BallMotion.Resume();
		RollVecProducer.OnRestore();
			
		hornStretcher.OnRestore();
		trailStretcher.OnRestore();
	}

	/// <summary>
	/// Ignored entirely while IsReceiveShadow is true; a null state falls back to ArkLinear.
	/// </summary>
	public void BeginMotionLogic3D(IBallMotion iBallMotionState)
	{
		if(IsReceiveShadow) return;
		BallMotion.Reset();
		BallMotion = iBallMotionState ?? new ArkLinear();
	}

	public void BeginMotionLogic2D(
		IRollVecProducer iState)
	{
		RollVecProducer.Reset();
		RollVecProducer = iState ?? new RollVecProducerNone();
	}

	public override IFxObj VanishAll()
	{
		Shadow.Vanish(0f);
		return base.Vanish(0f);
	}

	/// <summary>
	/// Collisions and triggers are only logged here.
	/// </summary>
	protected override void OnCollisionEnter(Collision iColl)
	{
		printDebug(iColl.gameObject.name);
	}
			
	/// <summary>
	/// Shadow and motion strategies are disposed only when IsFadeOn is true, and the stretchers
	/// always; the attributes' own Dispose then releases what it still holds.
	/// </summary>
	protected override void OnDispose()
	{
		if(IsFadeOn)
		{
			Bounciness = 0.65f;
			RscDispArkUtils.DisposeAndUnref((IDisposable)Shadow);
			RscDispArkUtils.DisposeAndUnref((IDisposable)BallMotion);
			RscDispArkUtils.DisposeAndUnref((IDisposable)RollVecProducer);
		}
		
		RscDispArkUtils.DisposeAndUnref(hornStretcher);
		RscDispArkUtils.DisposeAndUnref(trailStretcher);

		if(mAttributes != null)
			mAttributes.Dispose();
		
		base.OnDispose();
	}

	protected override void OnTriggerEnter(Collider iColl)
	{
		printDebug(iColl.gameObject.name);
	}

	protected override void UpdateImpl()
	{
		base.UpdateImpl();	// when override a parent Class' UpdateLogic, must call the method at first.

		// Nothing past the base update runs unless IsPnULayer is set.
		if(!IsPnULayer) return;

		ShadowUpdater.UpdateShadow(position, Shadow);
		updateTrail();

		base.gameObjects.transform.LookAt(((MoveObj)mLookTarget).gameObjects.transform);
		// After LookAt, the yaw is offset by -90 degrees relative to facing the target.
		TransformUtil.SetYaw(this, base.cachedTransform.eulerAngles.y - 90f);
	}

	/// <summary>
	/// Adds the delta to RollVec, HornStretch and the physics velocity, folding z into x by the x/z
	/// ratio of ForcePosInSetOnKicked3D. Example: delta (1,0,2) with scale (4,*,2) gives ratio 2,
	/// deltaX = 1+2*2 = 5, so velocity grows by (5,0,2).
	/// </summary>
	private void onRoll(Vector3 iDelta)
	{
		mAttributes.RollVec += iDelta;
		mAttributes.HornStretch += iDelta;
		var deltaX = iDelta.x;
		if (iDelta.z != 0f)
		{
			var scale = ForcePosInSetOnKicked3D ?? Vector3.one;
			var ratio = scale.x / scale.z;
			deltaX += iDelta.z * ratio;
		}
		base.motion.Velocity = base.motion.Velocity.Map(
			(x, y, z) => new Vector3(x + deltaX, y + iDelta.y, z + iDelta.z));
	}

	/// <summary>
	/// Called by the 3D motion when it finishes; clears roll and installs a fresh default motion.
	/// </summary>
	private void onMotionEnd()
	{
		mAttributes.RollVec = Vector3.zero;
		BallMotion = new ArkLinear();
	}

	/// <summary>
	/// The component is added only when missing, so repeated calls don't stack emitters.
	/// </summary>
	private void attachBallCollisionEmitters()
	{
		var obj = gameObjects;
		if(obj != null
				&& obj.GetComponent<BallCollisionEmitter>() == null)
		{
			obj.AddComponent<BallCollisionEmitter>()
				.initialize(0.65f);
		}
	}

	/// <summary>
	/// The shadow is placed at the given position, or at RuntimeUtil.HiddenPos when none is given,
	/// with y forced to a fixed height, and is named after the ball.
	/// </summary>
	private void createShadow(
		Vector3? iPos,
		IFxObj iParent)
	{
		var ins = Globals.Engine.Instantiators.FxShadow;
		var argPos = iPos;
		Shadow = ins.InitializeObj(
			(argPos ?? RuntimeUtil.HiddenPos).withY(2.50297f),
			null,
			null,
			null,
			iParent.name + "_Shadow",
			null,
			null,
			false);
	}

	/// <summary>
	/// Collisions with "NetDivide" are ignored; all others log the position and the collider name.
	/// </summary>
	private void printDebug(string iCollName)
	{
		switch(iCollName)
		{
			case "NetDivide": return;
		}
		RuntimeUtil.GetLogger(this).printDebug("{0}  {1}", position.ShowIn(5, 3), iCollName);
	}

	private void use(EKind iColorGroup)
	{
                Texture vTexForColorGroup;
		switch(iColorGroup)
		{
			case EKind.eBallBlue:
				vTexForColorGroup = Globals.ResColl.pickerBallColorTone.RefBlueBall;
				break;
			case EKind.eBallGreen:
				vTexForColorGroup = Globals.ResColl.pickerBallColorTone.RefGreenBall;
				break;
			case EKind.eBallPink:
				vTexForColorGroup = Globals.ResColl.pickerBallColorTone.RefPinkBall;
				break;
			case EKind.eBallRed:
				vTexForColorGroup = Globals.ResColl.pickerBallColorTone.RefRedBall;
				break;
			default:
				vTexForColorGroup = Globals.ResColl.pickerBallColorTone.RefWhiteBall;
				break;
		}
		// renderer.material gives this renderer its own material instance, so the texture doesn't
		// change other objects sharing the material.
		gameObjects.renderer.material.SetTexture("_MainTex", vTexForColorGroup);
	}

	/// <summary>
	/// Retints only when speed changed (per NumericUtil.IsIn) and exceeds 10. Example: speed 12
	/// gives 1-12/17 ≈ 0.29, so the tint is (0.29,0.7,0.29) in perspective or (0.7,0.29,0.29)
	/// otherwise; at 17 or faster it clamps to 0.1. The tint returns to white once, when speed
	/// drops to 10 or below.
	/// </summary>
	private void updateTrail()
	{
		if(!mIsStartTrailCheck) return;
		if(mTrailRenderer == null) return;

		var curSpeed = base.motion.Velocity.magnitude;

		if(!NumericUtil.IsIn(mLastSpeed, curSpeed, 2)
				&& curSpeed > 10.0f)
		{
			var interval = (float)NumericUtil.Clamp(1f - curSpeed / 17f, 0.1f, 1f);
			mTrailRenderer.material.SetColor(
						"_TintColor",
						IsPerspective
							? new Color(interval, 0.7f, interval, 0.23f)
							: new Color(0.7f, interval,  interval, 0.23f));
		}
		else if(curSpeed <= 10.0f && mLastSpeed > 10.0f)
		{
			mTrailRenderer.material.SetColor(
						"_TintColor",
						new Color(1f, 1.0f, 1.0f, 0.23f));
		}
		mLastSpeed = curSpeed;
	}

	private Vector3 get3DCurPos()
	{
		return position;
	}

	private Vector3 get3DCurVelocity()
	{
		return base.motion.Velocity;
	}

	private void setForceVelocity(Vector3 iVelocity)
	{
		ForceVelocity = iVelocity;
	}

	private Vector3 get2DCurVelocity()
	{
		return base.motion.Velocity;
	}

	private Vector3 get2DCurPos()
	{
		return position;
	}

	/// <summary>
	/// Only the first horn velocity is kept in VelOnHorn until ResetToInitialLandingNextToKick
	/// clears it.
	/// </summary>
	private void setHornVelocity(Vector3 iVelocity)
	{
		base.motion.Velocity = iVelocity;
		if(!VelOnHorn.HasValue)
			VelOnHorn = iVelocity;
	}

	/// <summary>
	/// Passed to the 2D producer as its finish callback; it disposes that producer and installs a
	/// no-op one.
	/// </summary>
	private void resetRollVecProducer()
	{
		RscDispArkUtils.DisposeAndUnref((IDisposable)RollVecProducer);
		RollVecProducer = new RollVecProducerNone();
	}
}
}
