/*
 * Dresses a Kuto for the world champion card. It hides the crown, ball, gold tooth and first club
 * medal. It then gives both lanyards, two medals and the trophy retained materials built from
 * national and international textures plus a trophy texture. The medals and trophy use the RefAdd
 * shader with a garage cube map and their own rim and reflection values. OnDispose runs the base
 * cleanup and then releases all five materials.
 */
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Widgets.Miletix
{
	public class WorldChampKuto : Kuto
	{
		readonly IMaterialis lanyardFirstMaterial;
		readonly IMaterialis lanyardSecondMaterial;
		readonly IMaterialis medalNationalMaterial;
		readonly IMaterialis medalInternationalMaterial;
		readonly IMaterialis trophyMaterial;

		public WorldChampKuto (string name, ushort flagCode) : base(name, flagCode, AnimationStates.KutoWorld) 
		{
			KutoGeometry.FindChild ("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").Disable (0);
			KutoGeometry.FindChild ("ballAnim/BALL").Disable (0);
			KutoGeometry.FindChild ("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").Disable (0);
			KutoGeometry.FindChild ("medalsFirst_ROTATE/medalClubFirst").Disable (0);

			// The first lanyard takes the national texture and the second the international one,
			// so both lower cards' lanyards appear together.
			lanyardFirstMaterial        = new Materialis (Assets.Shaders.SelfIllumNoCull, Assets.Textures.Miletix.Lanyard (PlayerCards.NationalCard), null).Retain();
			lanyardSecondMaterial       = new Materialis (Assets.Shaders.SelfIllumNoCull, Assets.Textures.Miletix.Lanyard (PlayerCards.InternationalCard), null).Retain();

			medalNationalMaterial       = new Materialis (Assets.Shaders.Custom.RefAdd, Assets.Textures.Miletix.Medal(PlayerCards.NationalCard), null).Retain();
			medalInternationalMaterial  = new Materialis (Assets.Shaders.Custom.RefAdd, Assets.Textures.Miletix.Medal(PlayerCards.InternationalCard), null).Retain();
			trophyMaterial              = new Materialis (Assets.Shaders.Custom.RefAdd, Assets.Textures.Miletix.Trophy, null).Retain();

			medalNationalMaterial.Material.SetTexture ("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur70"));
			medalNationalMaterial.SetFloat ("_RimPower", 0f);
			medalNationalMaterial.SetFloat ("_ReflMix", 0.7f);

			// The international medal uses _RimPower 0.25 and _ReflMix 0.75, while the national
			// medal above uses 0 and 0.7.
			medalInternationalMaterial.Material.SetTexture ("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur70"));
			medalInternationalMaterial.SetFloat ("_RimPower", 0.25f);
			medalInternationalMaterial.SetFloat ("_ReflMix", 0.75f);

			// The trophy takes the GarageBlur25 cube map, while both medals use GarageBlur70.
			trophyMaterial.Material.SetTexture ("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur25"));
			trophyMaterial.SetFloat ("_RimPower", 0.17f);
			trophyMaterial.SetFloat ("_ReflMix", 0.7f);

	
			var accessoriesFirst = (IHaveGameObject) (KutoGeometry.FindChild ("ACCESSORIES/lanyardFirst"));
			accessoriesFirst.GameObject.GetComponent<UnityEngine.Renderer>().material             = lanyardFirstMaterial.Material;
			accessoriesFirst.GameObject.GetComponent<UnityEngine.SkinnedMeshRenderer>().quality   = UnityEngine.SkinQuality.Bone4;

			// This second lanyard is disabled in NationalKuto but kept and textured here.
			var accessoriesSecond = (IHaveGameObject) (KutoGeometry.FindChild ("ACCESSORIES/lanyardSecond"));
			accessoriesSecond.GameObject.GetComponent<UnityEngine.Renderer>().material            = lanyardSecondMaterial.Material;
			accessoriesSecond.GameObject.GetComponent<UnityEngine.SkinnedMeshRenderer>().quality  = UnityEngine.SkinQuality.Bone4;

			// The slot named medalClubSecond shows the national medal, and the slot named
			// medalNational shows the international one.
			KutoGeometry.FindChild ("medalClubSecond_ROTATE/medalClubSecond")
			            .AddMaterial (medalNationalMaterial);
			KutoGeometry.FindChild ("medalsFirst_ROTATE/medalNational")
				.AddMaterial (medalInternationalMaterial);
		
			// Both trophy parts share one material, so the single release in OnDispose covers
			// both.
			KutoGeometry.FindChild ("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase")
				.AddMaterial (trophyMaterial);
			KutoGeometry.FindChild ("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop")
				.AddMaterial (trophyMaterial);
		}

		protected override void OnDispose ()
		{
			base.OnDispose ();
			lanyardFirstMaterial       .ReleaseIfNotNull();
			lanyardSecondMaterial      .ReleaseIfNotNull();
			medalNationalMaterial      .ReleaseIfNotNull();
			medalInternationalMaterial .ReleaseIfNotNull();
			trophyMaterial             .ReleaseIfNotNull();
		}
	}
}
