/*
 * Computes a shot's launch velocity and target. QB records the ball position, then builds either a
 * fixed shot or a regular one. For a regular shot, GetPower turns b.KB into power, and the WCB
 * calculator and JWB adjuster produce the target. Speed follows from power and the second setting,
 * and flight time is distance over speed. XK.LB gives a velocity that CorrectVelocity may retry
 * with longer times. The fields keep the last shot for ToString.
 */
using Dalvitro.Unity.TTT.Runtime.Experiment.Debugging;
using Dalvitro.Unity.TTT.Runtime.Utilities;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class EKC : FKB
	{
		/// <summary>
		/// Set once in the static constructor when the settings are an ANF. Null makes GetPower
		/// fall back to FBB.BB.SC.
		/// </summary>
		private static readonly float? screenScale;

		private readonly JWB targetAdjuster;

		private readonly WCB targetCalculator;

		private readonly LWB spinCalculator;

		private Vector3 ballPosition;

		private int deviceSetting;

		private float power;

		private float speed;

		private Vector3 target;

		private float flightTime;

		private Vector3 velocity;

		static EKC()
		{
			JMF settings = FBB.BB;
			if (settings is ANF)
			{
				screenScale = EKC.GetScreenScale(settings.VC);
			}
		}

		public EKC(WCB a, JWB b = null, LWB d = null)
		{
			this.targetCalculator = a;
			this.spinCalculator = ((d == null) ? new QXB() : d);
			this.targetAdjuster = ((b == null) ? new RXB() : b);
			this.deviceSetting = FBB.BB.XC;
		}

		/// <summary>
		/// Makes up to 60 retries while EYC.BB returns false. Each retry adds 0.03 to time before
		/// XK.LB recomputes, so after 3 retries time is the original plus 0.09. The last velocity
		/// is returned whether or not any retry passed.
		/// </summary>
		private static Vector3 CorrectVelocity(Vector3 targetPoint, Vector3 position, Vector3 initialVelocity, float time)
		{
			int attempts = 0;
			for (float clearance = EYC.AB(position, targetPoint); attempts < 60 && !EYC.BB(position, initialVelocity, clearance); initialVelocity = XK.LB(position, targetPoint, time), attempts++)
			{
				time += 0.03f;
			}
			TOB.ROB.EB(attempts);
			return initialVelocity;
		}

		private static float GetPower(Vector3 swipe, int setting)
		{
			float distance = LK.CB(LK.IB(swipe, 0f)).magnitude;
			TOB.ROB.GB("DM:" + GK.JB(distance, 3, 2));
			// Example: a distance of 220 with a model scale of 110 gives power 2.
			if (!EKC.screenScale.HasValue)
			{
				return distance / FBB.BB.SC * 11f;
			}
			return distance / EKC.screenScale.Value;
		}

		private static float GetSpeed(float shotPower, float speedFactor)
		{
			float baseSpeed = GK.WB(shotPower, 8f, 11f);
			float multiplier = GK.WB(speedFactor, 1f, 1.5f);
			return baseSpeed * multiplier;
		}

		/// <summary>
		/// Example: a distance of 3 at speed 10 gives a flight time of 0.3.
		/// </summary>
		private static float GetFlightTime(Vector3 targetPoint, Vector3 position, float shotSpeed)
		{
			return GK.AB((LK.IB(targetPoint, 0f) - LK.IB(position, 0f)).magnitude) / shotSpeed;
		}

		/// <summary>
		/// Known model strings map to fixed scales. Any other string gives null, which leaves
		/// GetPower on its fallback.
		/// </summary>
		private static float? GetScreenScale(string model)
		{
			switch (model)
			{
				case "iPhone 4s":
					return new float?(110f);
				case "iPad 2":
					return new float?(123f);
				case "iPad mini":
					return new float?(150f);
				case "iPhone 5":
				case "iPhone 5c":
				case "iPhone 5s":
					return new float?(131f);
				case "iPhone 6":
					return new float?(140f);
				case "iPhone 6 Plus":
					return new float?(235f);
				case "iPad mini 2":
				case "iPad mini 3":
					return new float?(300f);
				case "iPad 3":
				case "iPad 4":
				case "iPad Air":
				case "iPad Air 2":
					return new float?(246f);
				default:
					return null;
			}
		}

		public JFD QB(Vector3 a, VKD b, ZJC d)
		{
			this.ballPosition = a;
			if (d.IB)
			{
				return this.CalculateFixedShot(a, d);
			}
			VKD settings = b;
			return this.CalculateShot(a, d, settings.LQ, settings.NQ);
		}

		public override string ToString()
		{
			return JK.BB("{0,-11} -  VV: {1}   Disp: {2}   DispMag: {3}   BallPos: {4}   Target: {5}", ID.AB(base.GetType()), LK.MB(this.velocity, 5, 3), "disp", GK.KB(this.power, 4, 2), LK.MB(this.ballPosition, 5, 3), LK.MB(this.target, 5, 3));
		}

		private JFD CalculateShot(Vector3 a, ZJC b, float d, float e)
		{
			TOB.ROB.HB();
			power = EKC.GetPower(b.KB, deviceSetting);
			TOB.ROB.CB(power);
			target = targetCalculator.DB(power, b, d);
			target = targetAdjuster.BB(b, target);
			speed = EKC.GetSpeed(power, e);
			TOB.ROB.FB(speed);
			flightTime = EKC.GetFlightTime(target, a, speed);
			velocity = XK.LB(a, target, flightTime);
			velocity = EKC.CorrectVelocity(target, a, velocity, flightTime);
			TOB.ROB.IB();
			return new JFD(velocity, target, power, default(float?), spinCalculator.AB(power, e), default(float?));
		}

		private JFD CalculateFixedShot(Vector3 a, ZJC b)
		{
			// Fixed shots aim at b.JB.x and z 2 with speed 6. Power keeps the last regular shot's
			// value, and no spin is attached.
			target = new Vector3(b.JB.x, 2.498f, 2f);
			speed = 6f;
			flightTime = EKC.GetFlightTime(target, a, speed);
			velocity = XK.LB(a, target, flightTime);
			velocity = EKC.CorrectVelocity(target, a, velocity, flightTime);
			return new JFD(velocity, target, power, default(float?), null, default(float?));
		}
	}
}
