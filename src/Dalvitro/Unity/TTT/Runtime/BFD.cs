/*
 * Abstract base for objects that turn a screen point into a position for an owner NFB. QB casts a
 * ray from the screen point minus the offset HB against the target's layer mask, and on a miss it
 * falls back to the owner's current VL. RB bounds the depth between GB and FB. When the projected
 * x falls below 0 or above screenWidth, RB swaps in the x that BB.JN gives at that edge, then
 * passes x and depth to the owner's TO. Subclasses implement LB through PB and chain QB into RB.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class BFD : AFD
	{
		protected readonly NFB AB;
		protected readonly VL BB;
		private readonly PYC raycastTarget;
		private readonly float screenWidth;
		private OGD limits;
		protected float FB;
		protected float GB;
		protected Vector3 HB;
		public abstract void LB();
		public abstract void MB(Vector3 p0);
		public abstract void NB();
		public abstract void OB(Vector3 p0);
		public abstract void PB();
		/// <summary>
		/// The constructor moves the owner's VL to VED.LED.KED.AB and installs a fresh PGD through
		/// JB, so FB and GB are filled before any subclass constructor runs.
		/// </summary>
		protected BFD(NFB owner, PYC target)
		{
			AB = owner;
			raycastTarget = target;
			JB = new PGD();
			((QD)owner).VL = VED.LED.KED.AB;
			this.BB = LLD.HLD.EB;
			this.screenWidth = this.BB.GN();
		}
		public OGD JB
		{
			get
			{
				return this.limits;
			}
			// FB and GB are copied only here, so changes made to the OGD after it is assigned
			// never reach RB or the subclasses' bound checks.
			set
			{
				this.limits = value;
				this.FB = JB.EB;
				this.GB = JB.FB;
			}
		}
		public virtual float KB
		{
			set
			{
			}
		}
		protected Vector3 QB(Vector3 screenPoint)
		{
			RaycastHit hit;
			Ray ray = this.BB.IN(screenPoint - HB);
			// A miss within 100 units on the VK mask returns the owner's current VL instead of a
			// hit point.
			if (!UnityEngine.Physics.Raycast(ray, out hit, 100f, new VK(raycastTarget.PL).FB))
			{
				return ((QD)AB).VL;
			}
			return hit.point;
		}
		protected void RB(Vector3 position)
		{
			// GB is passed before FB. The y of position is used only for projection: TO receives
			// just x and the bounded depth.
			float depth = GK.EB(position.z, this.GB, this.FB);
			Vector3 screen = this.BB.KN(new Vector3(position.x, position.y, depth));
			if (screen.x < 0f)
			{
				float left = this.BB.JN(new Vector3(0f, screen.y, screen.z)).x;
				position = LK.HB(position, left);
			}
			else if (screen.x > this.screenWidth)
			{
				float right = this.BB.JN(new Vector3(this.screenWidth, screen.y, screen.z)).x;
				position = LK.HB(position, right);
			}
			AB.TO(position.x, depth);
		}
	}
}
