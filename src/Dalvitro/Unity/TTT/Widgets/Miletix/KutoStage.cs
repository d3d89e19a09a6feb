/*
 * Builds an offscreen scene for one Kuto, made of a backdrop model and a bat chosen from the view
 * model, plus a perspective camera. The camera's rendered output becomes the texture of
 * KutoMaterialis. The constructor creates the camera and holder, then the models, then the
 * backdrop material, and captures one still frame. Create then attaches the backdrop material to
 * the backdrop and surface children that match the player card. StartFilming runs the camera and
 * swings its holder back and forth, and StopFilming halts both. Dispose stops the camera and
 * disposes or releases each object built here.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Widgets.Miletix
{
	public class KutoStage : IKutoStage, IDisposable
	{
		readonly KutoStageVm vm;
		IInstance backdropGeometry;
		IMaterialis backdropMaterial;
		Scenes.Match.Widgets.Bat bat;
		EmptyInstance cameraHolder;
		PerspectiveFilmingRenderCamera filmingCamera;
		
		public IMaterialis KutoMaterialis { get; private set; }

		public static KutoStage Create (KutoStageVm vm)
		{
			var stage = new KutoStage(vm);
			var mat   = stage.backdropMaterial;
			// A card value outside these five cases leaves the backdrop children without this
			// material.
			switch (vm.PlayerCard) {
				case PlayerCards.ClubCard:
					stage.backdropGeometry.FindChild("clubBackdrop").AddMaterial (mat);
					stage.backdropGeometry.FindChild("clubSurf"    ).AddMaterial (mat);
					break;
				case PlayerCards.NationalCard:
					stage.backdropGeometry.FindChild("nationalBackdrop").AddMaterial (mat);
					stage.backdropGeometry.FindChild("nationalSurf"    ).AddMaterial (mat);
					break;
				case PlayerCards.InternationalCard:
					stage.backdropGeometry.FindChild("internationalBackdrop").AddMaterial (mat);
					stage.backdropGeometry.FindChild("internationalSurf"    ).AddMaterial (mat);
					break;
				case PlayerCards.WorldChampCard:
					stage.backdropGeometry.FindChild("worldBackdrop").AddMaterial (mat);
					stage.backdropGeometry.FindChild("worldSurf"    ).AddMaterial (mat);
					break;
				case PlayerCards.GoldCard:
					stage.backdropGeometry.FindChild("goldBackdrop").AddMaterial (mat);
					stage.backdropGeometry.FindChild("goldSurf"    ).AddMaterial (mat);
					break;
			}
			return stage;
		}
		
		KutoStage (KutoStageVm vm)
		{
			this.vm = vm;
			
			InitialiseCameraAndGraphic();
			CreateModels();
			CreateAndAssignSharedMaterials();
			
			filmingCamera.CaptureStillFrame();
		}
		
		void CreateAndAssignSharedMaterials ()
		{
			// Backdrop

			backdropMaterial = new Materialis (Dalvitro.Unity.TTT.Assets.Shaders.AlphaSelfIllum, null).Retain();
			backdropMaterial.SetMainTexture (Dalvitro.Unity.TTT.Assets.Textures.Miletix.Backdrop (vm.PlayerCard));
			// The backdrop's queue of 3000 is lower than the bat's 3002, so Unity draws the bat
			// after the backdrop.
			backdropMaterial.RenderQueue = 3000;
		}
		
		void CreateModels ()
		{
			backdropGeometry = Dalvitro.Unity.TTT.Assets.Models.PlayerCardKuto.Backdrop (vm.PlayerCard).Instantiate (null, null, null, null, "Backdrop");
		
			// Bat
			var batId  = vm.BatId;
			var skinId = vm.SkinId;

			bat = new Scenes.Match.Widgets.Bat (batId, skinId, new UnityEngine.Vector3 (-0.15f, -0.0183f, -0.098f), "Bat")
			{
				LocalRotation = new UnityEngine.Vector3(90, 73.68f, 0).ToQuaternion(),
				LocalScale    = new UnityEngine.Vector3(1.07f, 1.07f, 1),
				RenderQueue   = 3002
			};
		}
		
		void InitialiseCameraAndGraphic ()
		{
			// The holder is passed to the camera as its parent, and MoveCamera rotates the holder,
			// so the camera swings around this offset point instead of being moved directly.
			cameraHolder = new EmptyInstance("Empty Instance for filming camera")
			{
				LocalPosition = new UnityEngine.Vector3 (0f, 0.003f, 0.008f)
			};

			filmingCamera = new PerspectiveFilmingRenderCamera (
					new Size (576 , 542), 
					10,
					1/10f,
					70,
					46,
					null,
				new UnityEngine.Vector3 (-0.013f, 0.541f, 1.595f),
					new UnityEngine.Vector3 (4.274f, 180f, 0f).ToQuaternion(),
				cameraHolder,
					"RenderCamera"
			);

			// The camera's Output is wrapped as a texture, so anything drawn with KutoMaterialis
			// shows what this camera films.
			KutoMaterialis = new Materialis (Dalvitro.Unity.TTT.Assets.Shaders.SelfIllum, new Texturino (filmingCamera.Output), null).Retain();
		}

		/// <summary>
		/// Rotates the holder with y = adjustement over 4 seconds, and on completion calls itself
		/// with the sign flipped, giving 5, -5, 5 and so on. The chain continues until StopFilming
		/// stops the holder's tweens.
		/// </summary>
		void MoveCamera (int adjustement = 5)
		{
			cameraHolder.RotateTo (
				time: 4,
				easeType: global::iTween.EaseType.easeInOutQuad,
				onComplete: () => MoveCamera(-adjustement),
				y: adjustement);
		}

#region IDisposable implementation

		public void Dispose()
		{
			// The camera is stopped before it is disposed, and both retained materials are
			// released last to pair with their Retain calls at construction.
			filmingCamera. Stop();
			filmingCamera. DisposeIfNotNull();
			cameraHolder.  DisposeIfNotNull();
			backdropGeometry.DisposeIfNotNull();
			bat.DisposeIfNotNull();

			backdropMaterial.ReleaseIfNotNull();
			KutoMaterialis.  ReleaseIfNotNull();
		}

#endregion

		public void CaptureStillFrame ()
		{
			filmingCamera.CaptureStillFrame ();
		}

		public void ChangeBatRubber (int id)
		{
			bat.ChangeTo (id);
		}

		public void ChangeBatSkin (ushort id)
		{
			bat.ChangeSkinTo (id);
		}

		public void SetLayer (Layer layer)
		{
			bat                 .SetLayer (layer, true);
			// Limiting the culling mask to this single layer keeps the camera from filming objects
			// that other stages placed on other layers.
			filmingCamera.CullingMask = new LayerMask (layer);
			backdropGeometry    .SetLayer (layer, true);
		}
		
		public void StartFilming ()
		{
			filmingCamera.Start();
			MoveCamera ();
		}

		public void StopFilming ()
		{
			filmingCamera.Stop();
			cameraHolder.StopAllTweens ();
			// Resetting to identity undoes any partial swing, so the next StartFilming begins from
			// the rest pose.
			cameraHolder.Rotation = UnityEngine.Quaternion.identity;
		}

	}
}
