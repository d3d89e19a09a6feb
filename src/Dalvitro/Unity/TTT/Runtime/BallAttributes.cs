/*
 * Unity component that holds a ball's state on its GameObject, so a Ball wrapped later from the
 * same object sees the same values; Ball's properties forward to it. Awake installs a no-op
 * Collided handler and a default shadow updater. The motion and roll getters create default
 * strategies when none are set. ResetState clears per-kick state and Dispose releases the owned
 * objects.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class BallAttributes : MonoBehaviour
	{
		/// <summary>
		/// May be null; the BallMotion getter creates an ArkLinear on first read.
		/// </summary>
		private IBallMotion										mBallMotion;
		private IRollVecProducer							mRollVecProducer;
		private Action<IBall>									mOfferings;
		/// <summary>
		/// Backing field of the Collided delegate.
		/// </summary>
		private IFxObj												mShadow;
		private int?													mIndex;
		private bool													mIsPerspective;
		private Vector3?											mForcePosInSet3D;
		private Vector3?											mForcePosInSetOnKicked3D;
		private float?												mBounninessOnLastKicked;
		private EBallFouledState?							mFouledState;
		private BallDefaultMaterial						mBallPhysicsMaterial;
		private IShadowUpdater								mShadowUpdater;
		private Vector3												mRollVec;
		private Vector3?											mForceVelocity;
		/// <summary>
		/// Cleared whenever Ball sets either forced position.
		/// </summary>
		private float?												mForcePosInSetBounciness;
		private Vector3?											mForcePosInSet;
		private Vector3?											mForcePosInSetOnKicked;
		private bool																				mIsReceiveShadow;
		private Vector3?											mVelOnHorn;
		private Vector3												mHornStretch;

		/// <summary>
		/// Unity calls this during AddComponent, so the Ball constructor gets a non-null handler
		/// and shadow updater right away.
		/// </summary>
		[UnityMessage]
		public void Awake()
		{
			Collided = iBall => { };
			ShadowUpdater = new DefaultShadowUpdater();
		}

		/// <summary>
		/// The producer is reset and nulled so the next read builds a fresh default.
		/// ForcePosInSet3D, VelOnHorn, ForcePosInSetBounciness and BallMotion are left untouched.
		/// </summary>
		public void ResetState()
		{
			if (mRollVecProducer != null)
			{
				mRollVecProducer.Reset();
				mRollVecProducer = null;
			}
			BounninessOnLastKicked = null;
			Collided = iBall => { };
			ForcePosInSetOnKicked3D = null;
			RollVec = Vector3.zero;
			ForceVelocity = null;
			ForcePosInSet = null;
			ForcePosInSetOnKicked = null;
			HornStretch = Vector3.zero;
		}

		public Action<IBall> Collided															{ get { return mOfferings; } set { mOfferings = value; } }

		public IFxObj Shadow																	{ get { return mShadow; } set { mShadow = value; } }

		public IBallMotion BallMotion														{ get { return mBallMotion ?? (mBallMotion = new ArkLinear()); } set { mBallMotion = value; } }

		public IRollVecProducer RollVecProducer											{ get { return mRollVecProducer ?? (mRollVecProducer = new RollVecProducerNone()); } set { mRollVecProducer = value; } }

		public int? index																{ get { return mIndex; } set { mIndex = value; } }

		/// <summary>
		/// Auto-properties start at 0 until Ball sets them.
		/// </summary>
		public float Bounciness																{ get; set; }

		public bool IsPerspective															{ get { return mIsPerspective; } set { mIsPerspective = value; } }
		public Vector3? ForcePosInSet3D												{ get { return mForcePosInSet3D; } set { mForcePosInSet3D = value; } }

		public Vector3? ForcePosInSetOnKicked3D								{ get { return mForcePosInSetOnKicked3D; } set { mForcePosInSetOnKicked3D = value; } }

		public float BouncinessMax															{ get; set; }

		public float? BounninessOnLastKicked											{ get { return mBounninessOnLastKicked; } set { mBounninessOnLastKicked = value; } }

		public EBallFouledState? FouledState											{ get { return mFouledState; } set { mFouledState = value; } }

		public BallDefaultMaterial BallPhysicsMaterial								{ get { return mBallPhysicsMaterial; } set { mBallPhysicsMaterial = value; } }

		public IShadowUpdater ShadowUpdater												{ get { return mShadowUpdater; } set { mShadowUpdater = value; } }

		public Vector3 RollVec																{ get { return mRollVec; } set { mRollVec = value; } }

		public Vector3? ForceVelocity													{ get { return mForceVelocity; } set { mForceVelocity = value; } }

		public float? ForcePosInSetBounciness										{ get { return mForcePosInSetBounciness; } set { mForcePosInSetBounciness = value; } }

		public Vector3? ForcePosInSet													{ get { return mForcePosInSet; } set { mForcePosInSet = value; } }

		public Vector3? ForcePosInSetOnKicked											{ get { return mForcePosInSetOnKicked; } set { mForcePosInSetOnKicked = value; } }

		public bool IsReceiveShadow													{ get { return mIsReceiveShadow; } set { mIsReceiveShadow = value; } }

		public Vector3? VelOnHorn															{ get { return mVelOnHorn; } set { mVelOnHorn = value; } }

		public Vector3 HornStretch																{ get { return mHornStretch; } set { mHornStretch = value; } }

		/// <summary>
		/// Reads the motion and producer fields directly rather than through their getters, so no
		/// default is created just to be disposed; Collided is null afterwards.
		/// </summary>
		public void Dispose()
		{
			RscDispArkUtils.DisposeAndUnref((IDisposable)mBallMotion);
			RscDispArkUtils.DisposeAndUnref((IDisposable)mRollVecProducer);
			Collided = null;
			RscDispArkUtils.DisposeAndUnref((IDisposable)Shadow);
			RscDispArkUtils.DisposeAndUnref((IDisposable)BallPhysicsMaterial);
		}
	}
}
