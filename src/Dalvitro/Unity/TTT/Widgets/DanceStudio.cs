/*
 * Builds a small environment with a mirroring floor. Next to the static model and its fixed table
 * and scorer reflections, it keeps a white sphere and two Bat copies that mirror the live ball and
 * bats every frame. RegisterBall and RegisterBats create the hidden copies and keep references to
 * the live objects, and the unregister methods and OnDispose dispose and clear them. OnUpdate,
 * hooked to the Update event in CreateInstance, reflects the copies across z = 21 and hides them
 * while the environment's yaw is below 90 degrees. Skin-change events reskin the mirrored bats,
 * and the fade overrides act on four retained materials.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class DanceStudio : Arena
	{
		/// <summary>
		/// A white self-illuminated sphere at 0.12 scale used as the mirrored ball. It owns its
		/// material and destroys it on dispose.
		/// </summary>
		private class ReflectedBall : Instance
		{
			private readonly Material material;

			public ReflectedBall()
			{
				GameObject = GameObject.CreatePrimitive(PrimitiveType.Sphere);

				material = new Material(UnityAssets.Shaders.SelfIllum)
				{
					mainTexture = ProceduralAssets.Textures.CreateSingleColour(Color.white)
				};

				GameObject.GetComponent<Renderer>().sharedMaterial = material;

				Name = "ReflectedBall";
				LocalScale = new Vector3(0.12f, 0.12f, 0.12f);
			}

			protected override void OnDispose()
			{
				base.OnDispose();
				material.Destroy();
			}
		}

		private IBall ball;
		private IBat cpuBat;
		private IBat humanBat;
		private ReflectedBall reflectedBall;
		private Bat reflectedCpuBat;
		private Bat reflectedHumanBat;

		private IMaterialis exteriorMaterial;
		private IMaterialis floorMaterial;
		private IMaterialis wallsMaterial;
		private IMaterialis reflectionMaterial;

		public DanceStudio()
		{
			// Both handlers null-check the mirrored bats, because these events can arrive before
			// RegisterBats or after UnregisterBats.
			Context.Eventing.SubscribeToEvent<P1SkinChangedEvent>(OnP1BatSkinChanged, disposeToken);
			Context.Eventing.SubscribeToEvent<P2SkinChangedEvent>(OnP2BatSkinChanged, disposeToken);
		}

		public override void RegisterBall(IBall ball)
		{
			base.RegisterBall(ball);

			this.ball = ball;

			// Each registration builds a fresh mirrored ball, which stays hidden until OnUpdate
			// copies the live ball's Enabled state.
			reflectedBall = new ReflectedBall();
			reflectedBall.Disable();
		}

		public override void RegisterBats(IBat humanBat, IBat cpuBat)
		{
			base.RegisterBats(humanBat, cpuBat);

			this.humanBat = humanBat;
			this.cpuBat = cpuBat;

			// The copies take the index, skin and starting position of the live bats. Later skin
			// changes reach them through the skin events.
			reflectedHumanBat = new Bat(humanBat.Index, humanBat.SkinId, humanBat.Position, "ReflectedHumanBat");
			reflectedCpuBat = new Bat(cpuBat.Index, cpuBat.SkinId, cpuBat.Position, "ReflectedCpuBat");

			// All three mirrors sit just below RenderQueue.CpuBat, at fifty and forty-nine below.
			// Unity therefore draws them before the real CPU bat, with the mirrored human bat
			// first.
			reflectedHumanBat.RenderQueue = RenderQueue.CpuBat - 50;
			reflectedCpuBat.RenderQueue = RenderQueue.CpuBat - 49;
			// Reads reflectedBall, so RegisterBall must be called before RegisterBats or this line
			// throws. In Unity, Renderer.material gives this renderer its own material instance,
			// and the queue is set on that instance.
			reflectedBall.GameObject.GetComponent<Renderer>().material.renderQueue = RenderQueue.CpuBat - 49;

			reflectedHumanBat.Disable();
			reflectedCpuBat.Disable();
		}

		public override void UnregisterBall(IBall ball)
		{
			base.UnregisterBall(ball);

			this.ball = null;

			reflectedBall.DisposeIfNotNull();
			reflectedBall = null;
		}

		public override void UnregisterBats(IBat humanBat, IBat cpuBat)
		{
			base.UnregisterBats(humanBat, cpuBat);

			this.humanBat = null;
			this.cpuBat = null;

			reflectedHumanBat.DisposeIfNotNull();
			reflectedCpuBat.DisposeIfNotNull();
			reflectedCpuBat = null;
			reflectedHumanBat = null;
		}

		protected override IInstance CreateInstance()
		{
			var instance = Assets.Models.Enivornments.DanceStudio.Instantiate(name: "Environment_DanceStudio");

			exteriorMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Environments.DanceStudio.Exterior);
			floorMaterial = CreateAndRetainMaterial(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Environments.DanceStudio.Floor);
			wallsMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Environments.DanceStudio.Walls);
			// The fixed reflection shows a single table, so it uses table 1 assets and not an
			// index from arena data.
			var tablesMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Tables.Table(1));
			var tablesNetsMaterial = CreateAndRetainMaterial(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Tables.Nets(1));
			var tablesLegsMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Tables.TableLegs(1));
			var tablesOcclusionMaterial = CreateAndRetainMaterial(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Tables.Occlusion(1, 256, 256));
			var scorerMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Scorers.Scorer).Retain();

			instance.AddMaterial(exteriorMaterial, "BG_OUTSIDE");
			instance.AddMaterial(floorMaterial, "FLOOR_AND_MIRRORS_MAIN");
			instance.AddMaterial(wallsMaterial, "WALLS_CEILING_MAIN");
			instance.FindChild("SCORER_REFLECTION/SCORER_OCCLUSION").Disable();

			// Uses the same walls texture as wallsMaterial, but as a separate material so it can
			// have its own render queue. It must exist before SetRenderQueues, which writes to it.
			reflectionMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Environments.DanceStudio.Walls);
			SetRenderQueues();

			instance.AddMaterial(reflectionMaterial, "BACKROOM_REFLECTION");
			instance.AddMaterial(reflectionMaterial, "FLOOR_REFLECTION_MAIN");
			instance.AddMaterial(tablesNetsMaterial, "TABLE_REFLECTION/NET");
			instance.AddMaterial(tablesLegsMaterial, "TABLE_REFLECTION/TABLELEGS");
			instance.AddMaterial(tablesMaterial, "TABLE_REFLECTION/TABLETOP");
			instance.AddMaterial(tablesOcclusionMaterial, "TABLE_REFLECTION/OCCLUSION");
			instance.AddMaterial(scorerMaterial, "SCORER_REFLECTION/TABLESCORER");

			// Per-frame mirroring starts here, and OnDispose removes the handler.
			Context.Eventing.Update += OnUpdate;

			ambienceSoundEffect = Audio.Sfx.Ambience.SmallEnvironments();

			return instance;
		}

		private void OnP1BatSkinChanged(P1SkinChangedEvent e)
		{
			if (reflectedHumanBat != null)
				reflectedHumanBat.ChangeSkinTo(e.SkinId);
		}

		private void OnP2BatSkinChanged(P2SkinChangedEvent e)
		{
			if (reflectedCpuBat != null)
				reflectedCpuBat.ChangeSkinTo(e.SkinId);
		}

		protected override void OnDispose()
		{
			base.OnDispose();

			Context.Eventing.Update -= OnUpdate;

			ball = null;
			cpuBat = null;
			humanBat = null;

			reflectedBall.DisposeIfNotNull();
			reflectedCpuBat.DisposeIfNotNull();
			reflectedHumanBat.DisposeIfNotNull();

			reflectedBall = null;
			reflectedCpuBat = null;
			reflectedHumanBat = null;
		}

		protected override void OnFadeTo(string propertyName, float multiplier)
		{
			base.OnFadeTo(propertyName, multiplier);

			exteriorMaterial.Material.SetFloat(propertyName, multiplier);
			reflectionMaterial.Material.SetFloat(propertyName, multiplier);
			floorMaterial.Material.SetFloat(propertyName, multiplier);
			wallsMaterial.Material.SetFloat(propertyName, multiplier);
		}

		protected override void OnPrepareFadeMaterials()
		{
			base.OnPrepareFadeMaterials();

			// Only these four fields are swapped and faded. The table and scorer reflection
			// materials and the mirrored ball and bats keep their shaders.
			exteriorMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			reflectionMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			floorMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumColourMultiplier;
			wallsMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;

			SetRenderQueues();
		}

		protected override void OnResetFadeMaterials()
		{
			base.OnResetFadeMaterials();

			exteriorMaterial.Material.shader = Assets.Shaders.SelfIllum;
			reflectionMaterial.Material.shader = Assets.Shaders.SelfIllum;
			floorMaterial.Material.shader = Assets.Shaders.AlphaSelfIllum;
			wallsMaterial.Material.shader = Assets.Shaders.SelfIllum;

			SetRenderQueues();
		}

		private void OnUpdate()
		{
			// Skips the frame while the environment object has not been built yet or has already
			// been destroyed.
			if (instance == null || !instance.StillExists)
				return;

			// Unity reports eulerAngles in the range 0 to 360. For example, a yaw of 45 hides
			// every mirror, while a yaw of 180 lets tracking run.
			if (instance.Rotation.eulerAngles.y < 90f)
			{
				if (reflectedBall != null)
					reflectedBall.Disable();

				if (reflectedCpuBat != null)
					reflectedCpuBat.Disable();

				if (reflectedHumanBat != null)
					reflectedHumanBat.Disable();

				return;
			}

			TrackBat(cpuBat, reflectedCpuBat);
			TrackBat(humanBat, reflectedHumanBat);
			TrackBall(ball, reflectedBall);
		}

		private static void TrackBall(IBall ball, ReflectedBall reflectedBall)
		{
			if (ball == null || !ball.StillExists)
				return;

			reflectedBall.Enabled = ball.Enabled;
			// Reflects across the plane z = 21, so z maps to 42 - z. A ball at z = 15 shows at z =
			// 27, and a ball on the plane stays where it is.
			reflectedBall.Position = ball.Position.SetZ(z => 21f + (21f - z));
		}

		private static void TrackBat(IBat bat, IInstance reflectedBat)
		{
			if (bat == null || !bat.StillExists)
				return;

			// The bat's state is read through Inner, and the mirror copies its Enabled state,
			// position and rotation.
			reflectedBat.Enabled = bat.Inner.Enabled;
			reflectedBat.Position = bat.Inner.Position.SetZ(z => 21f + (21f - z));
			// Negates the roll, so z 30 becomes 330, and turns the bat half round, so y 10 becomes
			// 190.
			reflectedBat.Rotation = bat.Inner.Rotation.eulerAngles
				.SetZ(z => 360f - z).SetY(y => y + 180f).ToQuaternion();
		}

		private void SetRenderQueues()
		{
			// In Unity's lower-first order, the reflection geometry at 2000 draws before the walls
			// at 2002. The floor uses the shared transparent floor queue.
			floorMaterial.Material.renderQueue = RenderQueue.FloorTransparent;
			wallsMaterial.Material.renderQueue = 2002;
			reflectionMaterial.Material.renderQueue = 2000;
		}
	}
}
