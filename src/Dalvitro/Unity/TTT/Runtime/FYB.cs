/*
 * Drives a short correction of a ball's flight over a few callbacks. WB stores the trajectory
 * callbacks, scales _BounceSpeed by destination depth and reports an adjusted vector through
 * onImpact. It then subscribes Shooter to BD.AD.JC, and each Shooter run computes a lift and
 * reports a new vector until its third run calls XB, which unsubscribes it. While active, UB and
 * VB pause and resume Shooter. TB stops the correction and reports one scaled final vector.
 */
using System;
using UnityEngine;
using Dalvitro.Unity.TTT.Runtime.BD;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class FYB : SXB, IDisposable
	{
		private readonly int _BackwardsApex;
		private int _UpdateTentative;
		private float _FixedTimeDelta;
		private Func<Vector3> _Parabola;
		private Func<Vector3> _TableBounce;
		private float _Period;
		private Action _DoBounce;
		private bool _Bounced;
		private float _BounceSpeed;
		private float _PreviousDeltaZ;
		private bool _Active;
		private Vector3 _Destination;
		private Action<Vector3> _OnImpact;
		#region Finalization & Constructors & Operators

		public FYB(float period, int direction)
		{
			_Period = period;
			_BounceSpeed = GK.WB(GK.FB(period, 0f), 1f, 2f);
			// Negated direction: with direction 1, Shooter's first run waits until parab.z is
			// below -0.02.
			_BackwardsApex = direction * -1;
		}
		#endregion
		#region Read-write properties

		public float SB
		{
			get
			{
				return _Period;
			}
		}
		#endregion
		#region IDisposable Members

		public void Dispose()
		{
			_Active = false;
			Deactivate();
		}
		#endregion
		#region Methods

		/// <summary>
		/// Stops first. Then, if WB ever stored a parabola, it reports it with x and z scaled by
		/// 1.4 and y by 0.72, e.g. (1, 2, 3) becomes (1.4, 1.44, 4.2), and calls doBounce.
		/// </summary>
		public void TB()
		{
			XB();
			
			if(_Parabola == null)
				return;
			
			var currentahead = _Parabola();
			var velocity = new Vector3(currentahead.x * 1.4f, currentahead.y * 0.72f, currentahead.z * 1.4f);
			_OnImpact(velocity);
			_DoBounce();
		}
		public void UB()
		{
			if(!_Active || _Bounced)
				return;
			
			_Bounced = true;
		}
		public void VB()
		{
			if(!_Active || !_Bounced)
				return;
			
			_Bounced = false;
		}
		/// <summary>
		/// A call made while already active is ignored. The depth factor scales only the part of
		/// _BounceSpeed above 1.
		/// </summary>
		public void WB(Func<Vector3> parabola, Func<Vector3> tableBounce, Vector3 destination, Action<Vector3> onImpact, Action doBounce)
		{
			_BounceSpeed = GK.WB(GK.FB(_Period, 0f), 1f, 2f);
			if(GK.MB(_BounceSpeed, 1f, 5)) {
				return;
			}
			
			if(_Active)
				return;
			
			_Active = true;
			
			_Parabola = parabola;
			_TableBounce = tableBounce;
			_Destination = destination;
			
			_OnImpact = onImpact;
			_DoBounce = doBounce;
			
			float logarithmReport = GK.FB(GK.AB(destination.z) - 2f, 0f) / 2.4959998f;
			_BounceSpeed = 1f + (_BounceSpeed - 1f) * logarithmReport;
			if(GK.MB(_BounceSpeed, 1f, 5)) {
				return;
			}
			
			PersonalizeSpeed(parabola, onImpact);
			
			_UpdateTentative = default(int);
			// Reset before subscribing: the first run uses 1.5 as _FixedTimeDelta and 0.02 as the
			// z threshold.
			_PreviousDeltaZ = 0.02f;
			_FixedTimeDelta = 1.5f;
			
			
			Teleoperate();
		}
		public void XB()
		{
			if(!_Active)
				return;
			
			_Active = false;
			Deactivate();
		}
		void PersonalizeSpeed(Func<Vector3> parabola, Action<Vector3> onImpact)
		{
			Vector3 originAr = LK.JB(LK.HB(parabola(), ScaleFirst), ScaleSecond);
			Vector3 destination = AdjustVelocity(_Destination, _TableBounce(), originAr);
			
			onImpact(destination);
		}
		void Shooter()
		{
			if(!_Active || _Bounced)
				return;
			
			var parab = _TableBounce();
			if (parab.z * _BackwardsApex <= _PreviousDeltaZ)
				return;
			var start = _Parabola();
			Vector3 lp = LK.IB(_Destination, 0f) - LK.IB(parab, 0f), ssp = LK.IB(start, 0f);
			float stm = ssp.magnitude;
			float f1 = lp.magnitude;
			stm = GK.FB(stm, 0.0001f);
			float f4 = f1 / stm;
			f4 = GK.FB(f4, 0.0001f);
			float f5 = (  parab.y - this._Destination.y  ) / this._FixedTimeDelta;
			float f6 = UnityEngine.Physics.gravity.magnitude;
			float lift = (f5 - 0.5f * f6 * GK.SB( f4 )) / f4;
			
			
			
			_PreviousDeltaZ = f5;
			_OnImpact(LK.IB(start, -lift));
			
			// Attempt 1 keeps 1.5, attempt 2 switches to 1 for the next run, and attempt 3 stops.
			// Shooter therefore reports at most three vectors per WB.
			if(++_UpdateTentative == 2)
			{
				_FixedTimeDelta = 1f;
				return;
			}
			
			if(_UpdateTentative == 3)
			{
				XB();
				return;
			}
		}
		void Teleoperate()
		{
			BD.AD.JC += Shooter;
		}
		void Deactivate()
		{
			BD.AD.JC -= Shooter;
		}
		/// <summary>
		/// Gives up after 100 nudges and returns the last vector even if EYC.BB never accepted it;
		/// Nudge adds 0.05 to its input.
		/// </summary>
		static Vector3 AdjustVelocity(Vector3 destination, Vector3 origin, Vector3 parabola)
		{
			 int boj = 0;
			 float res = EYC.AB(origin, destination);
			 while ( boj < 100 && ! EYC.BB ( origin, parabola, res ) )
			 {
				 parabola = LK.IB(parabola, Nudge);
				 boj++;
			 }
			 return parabola;
		}
		static float Nudge(float value)
		{
			return value + 0.05f;
		}
		float ScaleFirst(float value)
		{
			return value * _BounceSpeed;
		}
		float ScaleSecond(float value)
		{
			return value * _BounceSpeed;
		}
		#endregion
	}
}
