/*
 * Builds and runs one cat: a body with a rigidbody and convex mesh collider under a new root,
 * placed at the spawn point and handed to the spawn's behaviour. The attached ADC reports
 * collisions to OnCollide, which flashes the material and calls the goal handler for strong
 * forward hits. LB and MB pause and resume the behaviour. OB runs two ZJ.SB tweens, the second
 * resuming the behaviour, and disables the collider until NJ.AB(2.5f) calls EnableCollider.
 * Dispose releases the flash, behaviour, material, body and root.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// 猫ごとのクラス
	/// </summary>
	public sealed  class NCC : IDisposable
	{
		/// <summary>
		/// 猫本体
		/// </summary>
		public QD IB { get { return body; } private set { body = value; } } QD body;
		/// <summary>
		/// 猫の挙動
		/// </summary>
		GCC behaviour;
		/// <summary>
		/// 猫の当たり判定
		/// </summary>
		MeshCollider meshCollider;
		readonly WM root;
		/// <summary>
		/// 猫の表情
		/// </summary>
		readonly Flash flash;
		/// <summary>
		/// 猫がゴールしたときに呼ばれる
		/// </summary>
		readonly Action<NCC> onGoal;
		readonly SM materialSet;

		/// <summary>
		/// Makes LB and MB act only on a real change, so repeated LB calls stop the behaviour and
		/// dispose the flash once.
		/// </summary>
		bool isStopped;

		public NCC( HHC.DHC spawn, Action<NCC> goalHandler, bool startHidden = false )
		{
			onGoal = goalHandler;

			materialSet = new TM( XQ.BP.MB, XQ.WQ.QP.PF, null ).RB();
			materialSet.VB.renderQueue = ABC.GB;

			root = new WM( "LittleDude", null, null );

			IB = XQ.SO.LO.GB.BB( null, null, null, null, null, root, null, false );
			RK.DB( IB, materialSet );

			IB.IM<Rigidbody>();
			IB.PL = BNC.LB;
			IB.WL.CB = true;
			IB.WL.DB = false;

			meshCollider = IB.IM<MeshCollider>();
			meshCollider.convex = true;
			IB.IM<ADC>().WJ( OnCollide );

			// Spawn EB x and y become world x and z at a fixed height, so EB (3, 7) places the
			// root at (3, 2.498, 7).
			root.VL = new Vector3( spawn.EB.x, 2.498f, spawn.EB.y );
			KK.JB( root, spawn.FB );

			behaviour = spawn.DB;
			behaviour.IB( IB );

			flash = new Flash( materialSet );

			if( startHidden ) {
				IB.KM( 0 );
			}
		}

		public void Dispose()
		{
			UJ.AB( flash );
			UJ.AB( behaviour );
			PM.AB( materialSet );
			UJ.AB( IB );
			UJ.AB( root );
			meshCollider = null;
		}

		public void JB()
		{
			IB.LM( 0 );
		}

		public void KB()
		{
			flash.Play();
		}

		public void LB()
		{
			if( isStopped ) {
				return;
			}
			isStopped = true;

			behaviour.JB();
			UJ.AB( flash );
		}

		public void MB()
		{
			if( !isStopped ) {
				return;
			}
			isStopped = false;

			behaviour.KB();
		}

		public void NB()
		{
			behaviour.JB();
		}

		public void OB()
		{
			IB.FM = 2.58f;
			ZJ.SB( IB, 0f, iTween.EaseType.easeInQuad, null, iTween.LoopType.none, 0.2f, null, 90f, null, null, null );
			ZJ.SB( IB, 2.5f, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 3.5f, null, 0f, null, null, ResumeBehaviour );

			meshCollider.enabled = false;
			NJ.AB( 2.5f ).BB( EnableCollider );
		}

		void OnCollide( FJD other, Vector3 force )
		{
			KB();
			ES.MB.FC().WB( 0 );

			// The flash plays on every hit, but only z of at least 5 counts as a goal: z of -1 or
			// 3 returns, z of 6 calls onGoal.
			if( force.z < 0 ) {
				return; //逆走はOUT
			}
			if( force.z < 5 ) {
				return; //ゴールが弱いのもOUT
			}

			onGoal( this );
		}

		void ResumeBehaviour()
		{
			behaviour.KB();
		}

		void EnableCollider()
		{
			// Dispose nulls the collider, so a delayed call arriving after Dispose does nothing.
			if( meshCollider != null ) {
				meshCollider.enabled = true;
			}
		}

		sealed class Flash : IDisposable
		{
			readonly Material material;
			WM firstTweener;
			WM secondTweener;
			bool isPlaying;

			public Flash( SM source )
			{
				material = source.VB;
			}

			public void Dispose()
			{
				UJ.AB( firstTweener );
				UJ.AB( secondTweener );
			}

			public void Play()
			{
				// isPlaying clears only when the second tween finishes, so hits during a flash
				// start no new tweens.
				if( isPlaying ) {
					return;
				}
				isPlaying = true;

				firstTweener = new WM( "Temp1", null, null );
				secondTweener = new WM( "Temp2", null, null );

				ZJ.ZB( firstTweener, 1, 0, ApplyFirstColor, OnFirstFinished, null, 0.08f, null, iTween.EaseType.linear, null );
				ZJ.ZB( secondTweener, 0, 1, ApplySecondColor, OnSecondFinished, 0.1f, 0.08f, null, iTween.EaseType.linear, null );
			}

			/// <summary>
			/// Both tweens set color (1, v, v): the first takes v from 1 to 0 and the second from 0
			/// to 1, so white shifts toward red and back.
			/// </summary>
			void ApplyFirstColor( QD target, float value )
			{
				material.color = new Color( 1, value, value );
			}

			void OnFirstFinished()
			{
				firstTweener.JM( 0 );
			}

			void ApplySecondColor( QD target, float value )
			{
				material.color = new Color( 1, value, value );
			}

			void OnSecondFinished()
			{
				secondTweener.JM( 0 );
				isPlaying = false;
			}
		}
	}
}
