/*
 * Base for the states owned by an HVE, with the same shape as JRE. MB is the owner's get_JB(); NB
 * is MB.HE, OB is MB.YC and KB is MB.GD. LB casts NB to AAB to read OB, and every hook is an empty
 * default.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public abstract class MRE
	{
		protected readonly HVE AB;
		protected MRE(HVE owner)
		{
			AB = owner;
		}

		protected TC KB
		{
			get
			{
				return MB.GD;
			}
		}

		protected JBB LB
		{
			get
			{
				return ((AAB)NB).OB;
			}
		}

		protected VVE MB
		{
			get
			{
				return AB.get_JB();
			}
		}

		protected CAB NB
		{
			get
			{
				return MB.HE;
			}
		}

		protected WVE OB
		{
			get
			{
				return MB.YC;
			}
		}

		public virtual void CB()
		{
		}

		public virtual void DB()
		{
		}

		public virtual void EB()
		{
		}

		public virtual void FB()
		{
		}

		public virtual void GB()
		{
		}

		public virtual void HB()
		{
		}

		public virtual void IB(YX value, bool flag)
		{
		}

		public virtual void JB(IBB value, bool flag)
		{
		}
	}
}
