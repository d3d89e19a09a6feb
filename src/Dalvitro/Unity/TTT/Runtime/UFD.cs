/*
 * Holds a fixed set of position, size, chance and timing values for one instance. The constructor
 * copies its arguments into get-only properties, and since every setter is private and only the
 * constructor assigns them, the values never change after construction.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class UFD: TFD {
		/// <summary>
		/// No argument is checked, clamped or converted, so zero or negative values are stored
		/// exactly as passed. When omitted, the rotation arguments default to a period of 0, a
		/// minimum multiplier of 1 and a maximum of 0.1.
		/// </summary>
		public UFD(Vector3 worldPos, float radius, float auraScale, float maxOffset, float specialChance, float appearanceDurationMS, float fadeOutDurationMS, float holdingDurationMS, float destroyDelayMS, float rotAnimPeriodMS=0f, float rotAnimMultiplierMin=1f, float rotAnimMultiplierMax=0.1f, float movDamping=0f) {
			this.WorldPos = worldPos;
			this.Radius = radius;
			this.AuraScale = auraScale;
			this.MaxOffset = maxOffset;
			this.RotAnimPeriodMS = rotAnimPeriodMS;
			this.SpecialChance = specialChance;
			this.AppearanceDurationMS = appearanceDurationMS;
			this.RotAnimMultiplierMax = rotAnimMultiplierMax;
			this.FadeOutDurationMS = fadeOutDurationMS;
			this.HoldingDurationMS = holdingDurationMS;
			this.RotAnimMultiplierMin = rotAnimMultiplierMin;
			this.DestroyDelayMS = destroyDelayMS;
		}

		public Vector3 WorldPos {
			get;
			private set;
		}

		public float Radius {
			get;
			private set;
		}

		public float AuraScale {
			get;
			private set;
		}

		public float MaxOffset {
			get;
			private set;
		}

		public float SpecialChance {
			get;
			private set;
		}

		public float AppearanceDurationMS {
			get;
			private set;
		}

		public float FadeOutDurationMS {
			get;
			private set;
		}

		public float HoldingDurationMS {
			get;
			private set;
		}

		public float DestroyDelayMS {
			get;
			private set;
		}

		public float RotAnimPeriodMS {
			get;
			private set;
		}

		public float RotAnimMultiplierMin {
			get;
			private set;
		}

		public float RotAnimMultiplierMax {
			get;
			private set;
		}
	}
}
