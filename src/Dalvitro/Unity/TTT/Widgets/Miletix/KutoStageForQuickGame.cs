/*
 * Sets up a reduced Kuto stage with only a bat and a filming camera, and no backdrop model or
 * backdrop material. Its KutoMaterialis wraps the camera output with the alpha self-illuminating
 * shader. StartFilming only starts the camera and never swings the holder. StopFilming still stops
 * the holder's tweens and resets its rotation. KutoStageVm carries the bat id, player card and
 * skin id that both stage classes read, and these values are set only in its constructor.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Widgets.Miletix
{
	public class KutoStageForQuickGame : IKutoStage, IDisposable
	{
		readonly KutoStageVm vm;
		Scenes.Match.Widgets.Bat bat;
		EmptyInstance cameraHolder;
		PerspectiveFilmingRenderCamera filmingCamera;
		
		public IMaterialis KutoMaterialis { get; private set; }

		public static KutoStageForQuickGame Create (KutoStageVm vm)
		{
			var stage = new KutoStageForQuickGame(vm);

			return stage;
		}
		
		KutoStageForQuickGame (KutoStageVm vm)
		{
			this.vm = vm;
			
			InitialiseCameraAndGraphic();
			CreateModels();
			
			filmingCamera.CaptureStillFrame();
		}
		
		void CreateModels ()
		{
			// Bat
			var batId  = vm. BatId;
			var skinId = vm.SkinId;

			// Compared with KutoStage, the bat sits at positive x and z with a yaw of 231.4
			// instead of 73.68.
			bat = new Scenes.Match.Widgets.Bat (batId, skinId, new Vector3 (0.17f, -0.0183f, 0.11f), "Bat")
			{
				LocalRotation = new Vector3(90, 231.4f, 0).ToQuaternion(),
				LocalScale    = new Vector3(1.07f, 1.07f, 1),
				RenderQueue   = 3002
			};
		}
		
		void InitialiseCameraAndGraphic ()
		{
			// The holder keeps its default position here, while KutoStage gives it a small offset.
			cameraHolder = new EmptyInstance("Empty Instance for filming camera");

			filmingCamera = new PerspectiveFilmingRenderCamera (
					new Size (576 , 542), 
					10,
					1/10f,
					70,
					46,
					null,
					new Vector3 (0.127f, 0.65f, 2.02f),
					new Vector3 (4.274f, 180f, 0f).ToQuaternion(),
					cameraHolder,
					"RenderCamera"
			);

			KutoMaterialis = new Materialis (Assets.Shaders.AlphaSelfIllum, new Texturino (filmingCamera.Output), null).Retain();
		}

#region IDisposable implementation

		public void Dispose()
		{
			filmingCamera. Stop();
			filmingCamera. DisposeIfNotNull();
			cameraHolder.  DisposeIfNotNull();
			bat.DisposeIfNotNull();

			// Only one material is retained here, so only KutoMaterialis is released.
			KutoMaterialis.ReleaseIfNotNull();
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
			filmingCamera.CullingMask = new LayerMask (layer);
		}
		
		public void StartFilming ()
		{
			filmingCamera.Start();
		}

		public void StopFilming ()
		{
			filmingCamera.Stop();
			cameraHolder.StopAllTweens ();
			cameraHolder.Rotation = Quaternion.identity;
		}

	}

	public class KutoStageVm
	{
		public KutoStageVm(byte batId, PlayerCards playerCard, UInt16 skinId)
		{
			BatId = batId;
			PlayerCard = playerCard;
			SkinId = skinId;
		}

		public byte BatId { get; private set; }
		public PlayerCards PlayerCard { get; private set; }
		public UInt16 SkinId { get; private set; }
	}
}
