/*
 * Settings holder derived from CTB. Six public properties each read and write one private field
 * with no checks. Stored values therefore come back unchanged, and any range limits are left to
 * the code that uses them.
 */
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class LKC : CTB
	{
		private float adjustDistance;

		private bool fastMode;

		private float sineAmplitude;

		private float sineFrequency;

		private UnityEngine.Vector2 portraitRange;

		private float heightPercent;

		public float LB
		{
			get
			{
				return adjustDistance;
			}
			set
			{
				adjustDistance = value;
			}
		}

		public bool MB
		{
			get
			{
				return fastMode;
			}
			set
			{
				fastMode = value;
			}
		}

		public float NB
		{
			get
			{
				return sineAmplitude;
			}
			set
			{
				sineAmplitude = value;
			}
		}

		public float OB
		{
			get
			{
				return sineFrequency;
			}
			set
			{
				sineFrequency = value;
			}
		}

		public UnityEngine.Vector2 PB
		{
			get
			{
				return portraitRange;
			}
			set
			{
				portraitRange = value;
			}
		}

		public float QB
		{
			get
			{
				return heightPercent;
			}
			set
			{
				heightPercent = value;
			}
		}

		/// <summary>
		/// Empty; calling it changes nothing.
		/// </summary>
		public void RB()
		{
		}
	}
}
