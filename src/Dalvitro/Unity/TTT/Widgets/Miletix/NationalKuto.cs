/*
 * Dresses a Kuto for the national card. It scales the model to 0.9 and disables the second
 * lanyard, crown, gold tooth, both trophy parts, the second club medal and medalNational. It then
 * gives the first lanyard, the first club medal and the ball their own retained materials, all
 * drawn at KutoRenderQueue. OnDispose runs the base cleanup and then releases those three
 * materials.
 */
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.Extensions;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Widgets.Miletix
{
	public class NationalKuto : Kuto
	{
		readonly IMaterialis medalNationalMaterial;
		readonly IMaterialis lanyardFirstMaterial;
		readonly IMaterialis ballMaterial;
		
		public NationalKuto (string name, ushort flagCode) : base(name, flagCode, AnimationStates.KutoNational) 
		{
			KutoGeometry.LocalScale = new UnityEngine.Vector3 (0.9f, 0.9f, 0.9f);

			KutoGeometry.FindChild ("ACCESSORIES/lanyardSecond").Disable (0);
			KutoGeometry.FindChild ("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").Disable (0);
			KutoGeometry.FindChild ("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").Disable (0);
			KutoGeometry.FindChild ("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase").Disable (0);
			KutoGeometry.FindChild ("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop").Disable (0);
			KutoGeometry.FindChild ("medalClubSecond_ROTATE/medalClubSecond").Disable (0);
			// medalNational is hidden, and the national medal texture is shown on the
			// medalClubFirst mesh instead.
			KutoGeometry.FindChild ("medalsFirst_ROTATE/medalNational").Disable (0);

			medalNationalMaterial  = new Materialis (Assets.Shaders.Custom.RefAdd,         Assets.Textures.Miletix.Medal (PlayerCards.NationalCard), null). Retain();
			lanyardFirstMaterial   = new Materialis (Assets.Shaders.SelfIllumNoCull, Assets.Textures.Miletix.Lanyard(PlayerCards.NationalCard), null). Retain();
			ballMaterial 		   = new Materialis (Assets.Shaders.SelfIllum, Assets.Textures.Miletix.Ball, null). Retain();

			// Using KutoRenderQueue for all three materials keeps them ordered with the rest of
			// the Kuto model.
			medalNationalMaterial.RenderQueue = KutoRenderQueue;
			lanyardFirstMaterial .RenderQueue = KutoRenderQueue;
			ballMaterial.RenderQueue = KutoRenderQueue;

			medalNationalMaterial.Material.SetTexture ("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur70"));
			// These are the same values WorldChampKuto gives its national medal, while its
			// international medal uses 0.25 and 0.75.
			medalNationalMaterial.SetFloat ("_RimPower", 0f);
			medalNationalMaterial.SetFloat ("_ReflMix", 0.7f);

	
			var accessoriesFirst = (IHaveGameObject) (KutoGeometry.FindChild ("ACCESSORIES/lanyardFirst"));
			accessoriesFirst.GameObject.GetComponent<Renderer>().material           = lanyardFirstMaterial.Material;
			// The lanyard is a skinned mesh, so its material is set on the Renderer directly, and
			// Bone4 lets up to four bones influence each vertex.
			accessoriesFirst.GameObject.GetComponent<SkinnedMeshRenderer>().quality = UnityEngine.SkinQuality.Bone4;

			KutoGeometry.FindChild ("medalsFirst_ROTATE/medalClubFirst")
				.AddMaterial (medalNationalMaterial);

			KutoGeometry.FindChild ("ballAnim/BALL")
				.AddMaterial (ballMaterial);
		}

		protected override void OnDispose ()
		{
			base.OnDispose ();
			medalNationalMaterial.ReleaseIfNotNull();
			lanyardFirstMaterial .ReleaseIfNotNull();
			ballMaterial.ReleaseIfNotNull();
		}
	}
}
