/*
 * Base for the states owned by an FVE. Every accessor derives from LB, which is the owner's
 * get_JB(): MB is LB.get_HE(), NB is LB.YC, JB is LB.GD, and KB casts MB to AAB to read OB. All
 * hooks are empty unless a subclass overrides them.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public abstract class JRE
	{
		protected readonly FVE AB;
		protected JRE(FVE owner)
		{
			AB = owner;
		}

		protected TC JB
		{
			get
			{
				return LB.GD;
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if MB is not an AAB.
		/// </summary>
		protected JBB KB
		{
			get
			{
				return ((AAB)MB).OB;
			}
		}

		protected SVE LB
		{
			get
			{
				return AB.get_JB();
			}
		}

		protected BAB MB
		{
			get
			{
				return LB.get_HE();
			}
		}

		protected TVE NB
		{
			get
			{
				return LB.YC;
			}
		}

		public virtual void DB()
		{
		}

		public virtual void EB(INE value)
		{
		}

		public virtual void FB(PGE value)
		{
		}

		public virtual void GB()
		{
		}

		public virtual void HB()
		{
		}

		public virtual void IB()
		{
		}
	}
}
