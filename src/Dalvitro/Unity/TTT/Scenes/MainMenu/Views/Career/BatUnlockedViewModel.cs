/*
 * Turns a bat index into display data: the bat's BatData, its name as title, and four star sprites
 * for each of its three ratings.
 */
using BatData = Dalvitro.Unity.TTT.Models.BatData;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;
using BatSelectorAtlas = Dalvitro.Unity.TTT.Atlases.BatSelectorAtlas;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
	public class BatUnlockedViewModel
	{
		/// <summary>
		/// Star i+1 is full when its place is at most the rating, half when within one above it,
		/// else empty; rating 2.5 gives full, full, half, empty, while 3 gives three full and one
		/// empty, so only fractions give halves.
		/// </summary>
		private static Sprite[] ConfigureStars(float rating)
		{
			var sprites = new Sprite[4];

			int count = 4;

			for (int i = 0; i < count; i++)
			{
				int place = i + 1;

				if (place <= rating)
					sprites[i] = BatSelectorAtlas.FullStar;
				else if (place < rating + 1)
					sprites[i] = BatSelectorAtlas.HalfStar;
				else
					sprites[i] = BatSelectorAtlas.EmptyStar;
			}

			return sprites;
		}

		public BatUnlockedViewModel(int index)
		{
			BatData = BatData.ForBat(index);
			Title = BatData.Name;

			Control = ConfigureStars(BatData.ControlRating);
			Speed = ConfigureStars(BatData.SpeedRating);
			Spin = ConfigureStars(BatData.SpinRating);
		}

		public BatData BatData { get; private set; }
		public Sprite[] Control { get; private set; }
		public Sprite[] Speed { get; private set; }
		public Sprite[] Spin { get; private set; }
		public string Title { get; private set; }
	}
}
