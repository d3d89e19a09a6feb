/*
 * Base shot that turns a context into a target point and a ball position. RC takes the target from
 * GB, or else from the subclass's XC, and passes it with VC to the KXC instance. It also passes a
 * callback that stores each computed position in ED, and then returns ED. MC wraps ED for the
 * follow through, so it expects RC to have run. QC and WC build spin and force objects from FB, EB
 * and SC. The FD overloads pick a callback by direction.
 */
using System;
using Dalvitro.Simulation.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class IHB : FHB, EHB, DHB
	{
		protected readonly float AB;

		protected readonly float BB;

		private readonly string CB;

		private readonly KXC DB;

		protected float EB;

		protected float? FB;

		/// <summary>
		/// When set, RC uses this point instead of calling XC.
		/// </summary>
		public Vector3? GB;

		private float? HB;

		private bool IB;

		private NXC JB;

		private Vector3? KB;

		private Vector3? LB;

		/// <summary>
		/// Delegate to GD, built on first use and shared by all instances.
		/// </summary>
		private static Func<float, float> MB;

		protected IHB(string name, float power, NXC direction = NXC.Any, bool option = false, float? spin = default(float?), float? modifier = default(float?))
		{
			this.CB = name;
			this.EB = power;
			this.FB = spin;
			this.NC = modifier;
			this.TC = direction;
			this.SC = option;
			// AB and BB take these fixed values whatever the arguments are.
			this.AB = 0f;
			this.BB = 4.296f;
			this.DB = new KXC();
		}

		public float? NC
		{
			get
			{
				return this.HB;
			}
			protected set
			{
				this.HB = value;
			}
		}

		public bool SC
		{
			get
			{
				return this.IB;
			}
			set
			{
				this.IB = value;
			}
		}

		public NXC TC
		{
			get
			{
				return this.JB;
			}
			set
			{
				this.JB = value;
			}
		}

		public Vector3? OC
		{
			get
			{
				return this.KB;
			}
			private set
			{
				this.KB = value;
			}
		}

		public Vector3? ED
		{
			get
			{
				return this.LB;
			}
			private set
			{
				this.LB = value;
			}
		}

		public HJB MC()
		{
			if (!this.ED.HasValue)
			{
				TL.JB("No shot has been played so no force can be passed to the follow through.", new object[0]);
			}
			return new JJB(this.ED);
		}

		public TWB PC(MZC olympusShotContext, Vector3 directionNorm)
		{
			return this.WC(olympusShotContext, directionNorm);
		}

		public YWB QC(int olympusXSpinBallCount)
		{
			// A missing spin, or one that GK.MB accepts against 0 with 5, gives KXB; any other
			// spin goes to LXB with the ball count.
			if (!this.FB.HasValue || GK.MB(this.FB.Value, 0f, 5))
			{
				return new KXB();
			}
			return new LXB(this.FB.Value, olympusXSpinBallCount);
		}

		public Vector3 RC(Vector3 hitPoint, int olympusSideSpinBallCount, GYC power, MZC olympusShotContext)
		{
			Vector3? forcedHitPoint = this.GB;
			// OC is set before VC runs, so a subclass's VC can read state that its XC has just
			// stored.
			this.OC = new Vector3?((!forcedHitPoint.HasValue) ? this.XC(olympusShotContext) : forcedHitPoint.GetValueOrDefault());
			float z = this.VC(olympusShotContext);
			KXC gaussian = this.DB;
			string key = this.CB;
			Vector3 from = hitPoint;
			Vector3 to = this.OC.Value;
			float f = z;
			Func<Vector3, float, Vector3> positionCallback = (ballPosition, length) =>
			{
				this.ED = IHB.DD(hitPoint, ballPosition, length);
				return this.ED.Value;
			};
			if (IHB.MB == null)
			{
				IHB.MB = new Func<float, float>(IHB.GD);
			}
			gaussian.DB(key, from, to, f, positionCallback, IHB.MB);
			// ED.Value throws if positionCallback has never run; after an earlier shot, ED keeps
			// that shot's position until the callback overwrites it.
			return this.ED.Value;
		}

		public override string ToString()
		{
			// Example: power 0.5, direction Centre, no option and no spin give the name padded to
			// 17, then " 0.5", C, N and -.
			string format = "{0,-17}  p:{1,4:F1}  s:{2}  o:{3}  t:{4}";
			object[] args = new object[5];
			args[0] = this.CB;
			args[1] = this.EB;
			args[2] = this.TC.ToString()[0];
			args[3] = ((!this.SC) ? "N" : "Y");
			args[4] = ((!this.FB.HasValue) ? "-" : this.FB.Value.ToString());
			return JK.BB(format, args);
		}

		protected float FD(Func<float> rightCallback, Func<float> leftCallback)
		{
			// Range(0, 2) returns 0 or 1, so a centre shot takes either side callback with even
			// odds.
			Func<float> centreCallback = () => UnityEngine.Random.Range(0, 2) == 0 ? rightCallback() : leftCallback();
			return this.FD(centreCallback, rightCallback, leftCallback);
		}

		protected float FD(Func<float> centreCallback, Func<float> rightCallback, Func<float> leftCallback)
		{
			NXC direction = this.TC;
			// Any is replaced by a random concrete direction from CD before the dispatch.
			if (direction == NXC.Any)
			{
				direction = IHB.CD();
			}
			if (direction == NXC.Centre)
			{
				return centreCallback();
			}
			if (direction == NXC.Left)
			{
				return rightCallback();
			}
			return leftCallback();
		}

		protected float FD(Func<float> centreCallback, Func<float> rightCallback, Func<float> leftCallback, Func<float> anyCallback)
		{
			if (this.TC == NXC.Centre)
			{
				return centreCallback();
			}
			if (this.TC == NXC.Left)
			{
				return rightCallback();
			}
			if (this.TC == NXC.Right)
			{
				return leftCallback();
			}
			return anyCallback();
		}

		private static NXC CD()
		{
			// The int overload of Range excludes 4, so 1, 2 and 3 each come up a third of the
			// time.
			int randomInt = UnityEngine.Random.Range(1, 4);
			if (randomInt == 1)
			{
				return NXC.Centre;
			}
			if (randomInt == 2)
			{
				return NXC.Left;
			}
			if (randomInt == 3)
			{
				return NXC.Right;
			}
			return NXC.Any;
		}

		protected abstract Vector3 XC(MZC context);

		private static Vector3 BD(Vector3 hitPoint, Vector3 ovPos, float l)
		{
			float hToOv = (LK.IB(hitPoint, 0f) - LK.IB(ovPos, 0f)).magnitude;
			// t is the distance between the LK.IB forms of the two points, divided by GK.FB(l,
			// 0.01f); XK.LB then combines hitPoint and ovPos with t.
			float t = hToOv / GK.FB(l, 0.01f);
			Vector3 result = XK.LB(hitPoint, ovPos, t);
			return result;
		}

		private static Vector3 DD(Vector3 hitPoint, Vector3 ovPos, float l)
		{
			return IHB.BD(hitPoint, ovPos, l);
		}

		protected virtual float UC()
		{
			return this.FD(new Func<float>(BED.AED.get_FB), new Func<float>(BED.AED.get_HB), new Func<float>(BED.AED.get_IB), new Func<float>(BED.AED.get_JB));
		}

		protected virtual float VC(MZC context)
		{
			return 10f;
		}

		protected virtual TWB WC(MZC context, Vector3 directionNorm)
		{
			if (this.SC)
			{
				return new XBD();
			}
			// Example: if GK.WB gives 0.6 and AC is 1, WBD gets (0, 0.06, 0.12).
			float height = GK.WB(this.EB, 0.5f, 0.7f);
			return new WBD(0.02f, 15, new Vector3(0f, 0.1f * height, 0.2f * height * (float)context.get_AC()));
		}

		private static float GD(float ball)
		{
			return ball - 0.2f;
		}
	}
}
