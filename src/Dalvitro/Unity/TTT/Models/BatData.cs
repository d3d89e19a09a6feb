/*
 * Holds the stat sheet for a bat: raw control, speed and spin values, a boost multiplier, the
 * ratings shown alongside them, a grade, and a translated name and description. ForBat builds a
 * new read-only instance from a fixed switch on each call. Count reports the nine regular bats,
 * indices 0 to 8, and leaves out the extra entries at 100 to 103.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Models
{
	public class BatData
	{
		/// <summary>
		/// Matches the regular cases 0 to 8 in ForBat, so adding a regular bat there means changing
		/// this value too.
		/// </summary>
		public static int Count
		{
			get
			{
				return 9;
			}
		}

		public float BoostMultiplier { get; private set; }

		public float Control { get; private set; }

		/// <summary>
		/// Ratings are passed in, not computed from the raw values. Many equal four times the raw
		/// value (bat 0 has control 0.75 and rating 3), but not all (bat 4 has spin 0.65 and rating
		/// 3).
		/// </summary>
		public float ControlRating { get; private set; }

		public string Description { get; private set; }

		public int Index { get; private set; }

		public string Name { get; private set; }

		/// <summary>
		/// 0 for bats 0 to 2, 1 for bats 3 to 5, and 2 for bats 6 to 8 and the 100 to 103 entries.
		/// </summary>
		public int Grade { get; private set; }

		public float Speed { get; private set; }

		public float SpeedRating { get; private set; }

		public float Spin { get; private set; }

		public float SpinRating { get; private set; }

		/// <summary>
		/// Any index not listed, including negatives and 9 to 99, gets bat 0.
		/// </summary>
		public static BatData ForBat(int index)
		{
			switch (index)
			{
				case 1:
					return new BatData(0.625f, 0.25f, 0.25f, 2.5f, TempTranslationsProvider.Get("BatData_001.Name"), 1, 0, 2.5f, 1f, 1f, TempTranslationsProvider.Get("BatData_001.Description"));
				case 2:
					return new BatData(0.625f, 0.375f, 0.25f, 1.7f, TempTranslationsProvider.Get("BatData_002.Name"), 2, 0, 2.5f, 1.5f, 1f, TempTranslationsProvider.Get("BatData_002.Description"));
				case 3:
					return new BatData(0.375f, 0.5f, 0.5f, 1.5f, TempTranslationsProvider.Get("BatData_003.Name"), 3, 1, 1.5f, 2f, 2f, TempTranslationsProvider.Get("BatData_003.Description"));
				case 4:
					return new BatData(0.5f, 0.625f, 0.65f, 1.4f, TempTranslationsProvider.Get("BatData_004.Name"), 4, 1, 2f, 2.5f, 3f, TempTranslationsProvider.Get("BatData_004.Description"));
				case 5:
					return new BatData(0.625f, 0.75f, 0.5f, 1.4f, TempTranslationsProvider.Get("BatData_005.Name"), 5, 1, 2.5f, 3f, 2f, TempTranslationsProvider.Get("BatData_005.Description"));
				case 6:
					return new BatData(0.5f, 0.75f, 0.75f, 1.4f, TempTranslationsProvider.Get("BatData_006.Name"), 6, 2, 2f, 3f, 4f, TempTranslationsProvider.Get("BatData_006.Description"));
				case 7:
					return new BatData(0.875f, 0.8f, 0.5f, 1.4f, TempTranslationsProvider.Get("BatData_007.Name"), 7, 2, 3.5f, 3.5f, 2.5f, TempTranslationsProvider.Get("BatData_007.Description"));
				case 8:
					return new BatData(1f, 1.1f, 0.8f, 1.3f, TempTranslationsProvider.Get("BatData_008.Name"), 8, 2, 4f, 4f, 4f, TempTranslationsProvider.Get("BatData_008.Description"));
				// Entries 100 to 103 copy bat 8's stats but report Index 2, 7, 4 and 6. They use
				// the constructor without text, so Name and Description stay null.
				case 100:
					return new BatData(1f, 1.1f, 0.8f, 1.3f, 2, 2, 4f, 4f, 4f);
				case 101:
					return new BatData(1f, 1.1f, 0.8f, 1.3f, 7, 2, 4f, 4f, 4f);
				case 102:
					return new BatData(1f, 1.1f, 0.8f, 1.3f, 4, 2, 4f, 4f, 4f);
				case 103:
					return new BatData(1f, 1.1f, 0.8f, 1.3f, 6, 2, 4f, 4f, 4f);
				default:
					return new BatData(0.75f, 0.125f, 0.125f, 3f, TempTranslationsProvider.Get("BatData_000.Name"), 0, 0, 3f, 0.5f, 0.5f, TempTranslationsProvider.Get("BatData_000.Description"));
			}
		}

		private BatData(float control, float speed, float spin, float boostMultiplier, string name, int index, int grade, float controlRating, float speedRating, float spinRating, string description)
		{
			this.Index = index;
			this.Name = name;
			this.Description = description;
			this.Grade = grade;
			this.ControlRating = controlRating;
			this.SpeedRating = speedRating;
			this.SpinRating = spinRating;
			this.Control = control;
			this.Speed = speed;
			this.Spin = spin;
			this.BoostMultiplier = boostMultiplier;
		}

		/// <summary>
		/// Leaves Name and Description null; only the 100 to 103 entries use this constructor.
		/// </summary>
		private BatData(float control, float speed, float spin, float boostMultiplier, int index, int grade, float controlRating, float speedRating, float spinRating)
		{
			this.Index = index;
			this.Grade = grade;
			this.ControlRating = controlRating;
			this.SpeedRating = speedRating;
			this.SpinRating = spinRating;
			this.Control = control;
			this.Speed = speed;
			this.Spin = spin;
			this.BoostMultiplier = boostMultiplier;
		}
	}
}
