/*
 * Describes each playable arena as a read-only record built on demand by ForArena. ForArena maps
 * an index to a display name, table index, ball colour, camera and watch-me start positions,
 * out-of-bounds collider sizes, and two deferred factories: one builds the Arena widget and the
 * other fetches the collider prefab. The named static properties and GetRandomArena all go through
 * ForArena, so every read returns a fresh instance rather than a cached one. GetRandomArena keeps
 * its last pick in static state so that it tries not to choose the same arena twice in a row.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
	public class ArenaData
	{
		/// <summary>
		/// Index chosen by the previous GetRandomArena call. It is -1 before the first call, which
		/// no draw can equal, so the first draw is always accepted.
		/// </summary>
		private static int lastArenaIndex = -1;

		/// <summary>
		/// Building an ArenaData does not create the arena widget; the widget is only constructed
		/// when Create runs this delegate.
		/// </summary>
		private readonly Func<Arena> factoryMethod;

		/// <summary>
		/// Each access calls ForArena again, so two reads give distinct instances and comparing
		/// them by reference is false; Index is what identifies the arena.
		/// </summary>
		public static ArenaData ArtsCentre
		{
			get
			{
				return ForArena(1);
			}
		}

		public Ball.Colour BallColour { get; private set; }

		public static ArenaData Bounce
		{
			get
			{
				return ForArena(7);
			}
		}

		public static ArenaData BoysBrigade
		{
			get
			{
				return ForArena(2);
			}
		}

		public Vector3 CameraStartPosition { get; private set; }

		public Vector3 CameraStartRotation { get; private set; }

		public static ArenaData ChurchHall
		{
			get
			{
				return ForArena(3);
			}
		}

		/// <summary>
		/// This holds a delegate, not a prefab: Assets.Prefabs.ArenaColliders is only read when a
		/// caller invokes it.
		/// </summary>
		public Func<IPrefab> CollidersPrefab { get; private set; }

		public static ArenaData DanceStudio
		{
			get
			{
				return ForArena(4);
			}
		}

		public static ArenaData DgOne
		{
			get
			{
				return ForArena(5);
			}
		}

		public static ArenaData Dttc
		{
			get
			{
				return ForArena(6);
			}
		}

		public static ArenaData Garage
		{
			get
			{
				return ForArena(0);
			}
		}

		/// <summary>
		/// Position in ForArena's switch, from 0 to 8. It differs from TableIndex; for example,
		/// ArtsCentre has Index 1 and TableIndex 6.
		/// </summary>
		public int Index { get; private set; }

		/// <summary>
		/// True only for DgOne (5) and Dttc (6).
		/// </summary>
		public bool IsLarge { get; private set; }

		/// <summary>
		/// Resolved through TempTranslationsProvider each time ForArena runs. The key need not
		/// match the property name: BoysBrigade uses "ArenaData.VillageHall" and Dttc uses
		/// "ArenaData.TTT".
		/// </summary>
		public string Name { get; private set; }

		public ColliderData OutOfBoundsColliderData { get; private set; }

		/// <summary>
		/// Null for every arena except Bounce, which gets (0.847, 0.847, 1).
		/// </summary>
		public Color? ScorerColorMultiplier { get; private set; }

		public static ArenaData NightClub
		{
			get
			{
				return ForArena(8);
			}
		}

		public int TableIndex { get; private set; }

		public Vector3 WatchMeStartPosition { get; private set; }

		/// <summary>
		/// Runs the stored factory, so each call constructs a new Arena widget.
		/// </summary>
		public Arena Create()
		{
			return this.factoryMethod();
		}

		/// <summary>
		/// Index 0 and any value outside 1 to 8, including negatives, fall to the default branch
		/// and yield the Garage with Index 0. Every call builds a new instance and reads the
		/// translated name again.
		/// </summary>
		public static ArenaData ForArena(int index)
		{
			switch (index)
			{
				case 1:
					return new ArenaData(1, TempTranslationsProvider.Get("ArenaData.ArtsCentre"), 6, Ball.Colour.Orange, new Vector3(-6.2f, 9.8f, 13.9f), new Vector3(25f, 148f, 0f), new Vector3(5.4f, -2.05f, -12f), () => new Dalvitro.Unity.TTT.Widgets.ArtsCentre(), new ColliderData(35f, 43f, 10f), () => Assets.Prefabs.ArenaColliders.ArtsCentre, false, null);
				case 2:
					return new ArenaData(2, TempTranslationsProvider.Get("ArenaData.VillageHall"), 3, Ball.Colour.Yellow, new Vector3(-6.2f, 9.8f, 13.9f), new Vector3(25f, 148f, 0f), new Vector3(5.4f, -2.05f, -12f), () => new Dalvitro.Unity.TTT.Widgets.BoysBrigade(), new ColliderData(35f, 43f, 10f), () => Assets.Prefabs.ArenaColliders.BoysBrigade, false, null);
				case 3:
					return new ArenaData(3, TempTranslationsProvider.Get("ArenaData.ChurchHall"), 4, Ball.Colour.White, new Vector3(-6.2f, 9.8f, 13.9f), new Vector3(25f, 148f, 0f), new Vector3(5.4f, -2.05f, -12f), () => new Dalvitro.Unity.TTT.Widgets.ChurchHall(), new ColliderData(19f, 31f, 10f), () => Assets.Prefabs.ArenaColliders.ChurchHall, false, null);
				case 4:
					return new ArenaData(4, TempTranslationsProvider.Get("ArenaData.DanceStudio"), 1, Ball.Colour.White, new Vector3(-6.2f, 9.8f, 13.9f), new Vector3(25f, 148f, 0f), new Vector3(5.4f, -2.05f, -12f), () => new Dalvitro.Unity.TTT.Widgets.DanceStudio(), new ColliderData(30f, 35f, 10f), () => Assets.Prefabs.ArenaColliders.DanceStudio, false, null);
				case 5:
					return new ArenaData(5, TempTranslationsProvider.Get("ArenaData.SportsComplex"), 5, Ball.Colour.White, new Vector3(-34f, 26.5f, 60f), new Vector3(20f, 155f, 0f), new Vector3(5.4f, -2.05f, -12f), () => new DGOne(), new ColliderData(23f, 30f, 10f), () => Assets.Prefabs.ArenaColliders.DgOne, true, null);
				case 6:
					return new ArenaData(6, TempTranslationsProvider.Get("ArenaData.TTT"), 2, Ball.Colour.Yellow, new Vector3(-15f, 16.4f, 36.4f), new Vector3(10f, 155f, 0f), new Vector3(5.4f, -2.05f, -12f), () => new DTTC(), new ColliderData(23f, 30f, 10f), () => Assets.Prefabs.ArenaColliders.Dttc, true, null);
				case 7:
					return new ArenaData(7, TempTranslationsProvider.Get("ArenaData.Bounce"), 7, Ball.Colour.Yellow, new Vector3(10.02f, 11.1f, 15.67f), new Vector3(15f, 205.6f, 0f), new Vector3(-0.9f, 2.584f, -4.297f), () => new Dalvitro.Unity.TTT.Widgets.Bounce(), new ColliderData(20.4f, 23.4f, 10f), () => Assets.Prefabs.ArenaColliders.Bounce, false, new Color(0.847f, 0.847f, 1f));
				case 8:
					return new ArenaData(8, TempTranslationsProvider.Get("ArenaData.NightClub"), 8, Ball.Colour.Blue, new Vector3(10.02f, 11.1f, 15.67f), new Vector3(15f, 205.6f, 0f), new Vector3(-0.9f, 2.584f, -4.297f), () => new Dalvitro.Unity.TTT.Widgets.NightClub(), new ColliderData(20.4f, 23.4f, 10f), () => Assets.Prefabs.ArenaColliders.Bounce, false, null);
				default:
					return new ArenaData(0, TempTranslationsProvider.Get("ArenaData.Garage"), 0, Ball.Colour.White, new Vector3(-6.2f, 9.8f, 13.9f), new Vector3(25f, 148f, 0f), new Vector3(5.4f, -2.05f, -12f), () => new Dalvitro.Unity.TTT.Widgets.Garage(), new ColliderData(17f, 24f, 10f), () => Assets.Prefabs.ArenaColliders.Garage, false, null);
			}
		}

		/// <summary>
		/// Keeps drawing until the result differs from lastArenaIndex, with a cap on the number of
		/// draws.
		/// </summary>
		public static ArenaData GetRandomArena()
		{
			int index;
			int attempts = 0;
			int previousAttempts;
			do
			{
				// Unity's integer Random.Range excludes its upper bound, so this yields 0 to 8,
				// which covers all nine arenas.
				index = UnityEngine.Random.Range(0, 9);
				if (index != ArenaData.lastArenaIndex)
				{
					break;
				}
				// Counts repeated draws. The loop stops once previousAttempts reaches 100, that
				// is, after 101 draws that all equal the last index, and that repeated index is
				// then used.
				previousAttempts = attempts;
				attempts = previousAttempts + 1;
			}
			while (previousAttempts < 100);
			// Stored even when the cap forced a repeat, so the next call avoids this index.
			ArenaData.lastArenaIndex = index;
			return ArenaData.ForArena(index);
		}

		/// <summary>
		/// Only ForArena calls this, so the nine configurations in its switch are the only source
		/// of instances; every call passes scorerColorMultiplier explicitly.
		/// </summary>
		private ArenaData(int index, string name, int tableIndex, Ball.Colour ballColour, Vector3 cameraStartPosition, Vector3 cameraStartRotation, Vector3 watchMeStartPosition, Func<Arena> factoryMethod, ColliderData outOfBoundsColliderData, Func<IPrefab> createColliders, bool isLarge, Color? scorerColorMultiplier = null)
		{
			this.factoryMethod = factoryMethod;
			this.Name = name;
			this.CameraStartPosition = cameraStartPosition;
			this.CameraStartRotation = cameraStartRotation;
			this.WatchMeStartPosition = watchMeStartPosition;
			this.OutOfBoundsColliderData = outOfBoundsColliderData;
			this.CollidersPrefab = createColliders;
			this.Index = index;
			this.TableIndex = tableIndex;
			this.BallColour = ballColour;
			this.ScorerColorMultiplier = scorerColorMultiplier;
			this.IsLarge = isLarge;
		}
	}
}
