/*
 * Bundles four records into one value: an MFD and an NFD that each hold a single Vector3, an LFD
 * that holds a Vector3, three floats and a flag, and a KFD that holds a Vector3 and two floats.
 * Every setter is private, so each object keeps the values given to its constructor. Nothing is
 * validated, and null parts are stored as passed.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class OFD
	{
		/// <summary>
		/// KFD is the type of the impact field. It returns its position through DB and its two
		/// floats through EB and FB, in constructor order.
		/// </summary>
		public sealed class KFD
		{
			private Vector3 position;
			private float firstValue;
			private float secondValue;
			public KFD(Vector3 position, float first, float second)
			{
				DB = position;
				EB = first;
				FB = second;
			}
			public Vector3 DB
			{
				get
				{
					return position;
				}
				private set
				{
					position = value;
				}
			}
			public float EB
			{
				get
				{
					return this.firstValue;
				}
				private set
				{
					this.firstValue = value;
				}
			}
			public float FB
			{
				get
				{
					return secondValue;
				}
				private set
				{
					secondValue = value;
				}
			}
		}
		/// <summary>
		/// LFD is the type of the trajectory field. It returns its constructor arguments through
		/// FB, GB, HB, IB and JB, in order.
		/// </summary>
		public sealed class LFD
		{
			private Vector3 position;
			private float firstValue;
			private float secondValue;
			private float thirdValue;
			private bool flag;
			public LFD(Vector3 position, float first, float second, float third, bool flag)
			{
				FB = position;
				GB = first;
				HB = second;
				IB = third;
				JB = flag;
			}
			public Vector3 FB
			{
				get
				{
					return position;
				}
				private set
				{
					position = value;
				}
			}
			public float GB
			{
				get
				{
					return this.firstValue;
				}
				private set
				{
					this.firstValue = value;
				}
			}
			public float HB
			{
				get
				{
					return secondValue;
				}
				private set
				{
					secondValue = value;
				}
			}
			public float IB
			{
				get
				{
					return this.thirdValue;
				}
				private set
				{
					this.thirdValue = value;
				}
			}
			public bool JB
			{
				get
				{
					return this.flag;
				}
				private set
				{
					this.flag = value;
				}
			}
		}
		/// <summary>
		/// MFD and NFD have the same shape but are separate types, so passing one where the other
		/// is expected does not compile.
		/// </summary>
		public sealed class MFD
		{
			private Vector3 position;
			public MFD(Vector3 position)
			{
				BB = position;
			}
			public Vector3 BB
			{
				get
				{
					return position;
				}
				private set
				{
					position = value;
				}
			}
		}
		public sealed class NFD
		{
			private Vector3 position;
			public NFD(Vector3 position)
			{
				BB = position;
			}
			public Vector3 BB
			{
				get
				{
					return position;
				}
				private set
				{
					position = value;
				}
			}
		}
		private OFD.MFD origin;
		private OFD.NFD destination;
		private OFD.LFD trajectory;
		private OFD.KFD impact;
		/// <summary>
		/// The origin, destination, trajectory and impact objects are stored by reference, and none
		/// of them can be reassigned later because every setter, here and in the nested types, is
		/// private.
		/// </summary>
		public OFD(OFD.MFD origin, OFD.NFD destination, OFD.LFD trajectory, OFD.KFD impact)
		{
			EB = origin;
			FB = destination;
			GB = trajectory;
			HB = impact;
		}
		public OFD.MFD EB
		{
			get
			{
				return origin;
			}
			private set
			{
				origin = value;
			}
		}
		public OFD.NFD FB
		{
			get
			{
				return this.destination;
			}
			private set
			{
				this.destination = value;
			}
		}
		public OFD.LFD GB
		{
			get
			{
				return trajectory;
			}
			private set
			{
				trajectory = value;
			}
		}
		public OFD.KFD HB
		{
			get
			{
				return this.impact;
			}
			private set
			{
				this.impact = value;
			}
		}
	}
}
