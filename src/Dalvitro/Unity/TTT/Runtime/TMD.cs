/*
 * Sets up a KMD character of kind JMD.KutoWorld, with materials for two lanyards, two medals and a
 * trophy. The constructor calls KM(0f) on the crown, ball, gold tooth and first club medal, builds
 * five materials, tunes the three reflective ones, and assigns them by child path. National and
 * international variants come from the same CQ lookups keyed by LAB. RM releases all five after
 * the base cleanup.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class TMD : KMD
  {
    private readonly SM nationalLanyardMaterial;

    private readonly SM internationalLanyardMaterial;

    private readonly SM internationalMedalMaterial;

    private readonly SM nationalMedalMaterial;

    private readonly SM trophyMaterial;

    /// <summary>
    ///   Initializes a new instance of the <see cref="TMD" /> class.
    /// </summary>
    public TMD(string name, ushort number) : base(name, number, JMD.KutoWorld)
    {
      RK.HB(this.OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").KM(0f);
      RK.HB(this.OH, "ballAnim/BALL").KM(0f);
      RK.HB(this.OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").KM(0f);
      RK.HB(this.OH, "medalsFirst_ROTATE/medalClubFirst").KM(0f);

      // Lanyards use shader OB with the HB texture for each card; medals use AP.JB with the IB
      // texture for each card.
      this.nationalLanyardMaterial = new TM(
                                            XQ.BP.OB,
                                            XQ.WQ.CQ.HB(LAB.NationalCard)
                                           )
                                    .RB();
      this.internationalLanyardMaterial = new TM(
                                                 XQ.BP.OB,
                                                 XQ.WQ.CQ.HB(LAB.InternationalCard)
                                                )
                                         .RB();
      this.nationalMedalMaterial
        = new TM(
                 XQ.BP.AP.JB,
                 XQ.WQ.CQ.IB(LAB.NationalCard)
                )
         .RB();
      this.internationalMedalMaterial
        = new TM(
                 XQ.BP.AP.JB,
                 XQ.WQ.CQ.IB(LAB.InternationalCard)
                )
         .RB();
      // The trophy material uses the fixed KB texture, not a card lookup.
      this.trophyMaterial = new TM(XQ.BP.AP.JB, XQ.WQ.CQ.KB).RB();

      this.nationalMedalMaterial.VB.SetTexture(
                                               "_Cube",
                                               XQ.ZO.BB("GarageBlur70")
                                              );
      this.nationalMedalMaterial.CC(
                                    "_RimPower",
                                    0f
                                   );
      this.nationalMedalMaterial.CC(
                                    "_ReflMix",
                                    .7f
                                   );

      // The international medal differs from the national one only in rim power (0.25 against 0)
      // and reflection mix (0.75 against 0.7).
      this.internationalMedalMaterial.VB.SetTexture(
                                                    "_Cube",
                                                    XQ.ZO.BB("GarageBlur70")
                                                   );
      this.internationalMedalMaterial.CC(
                                         "_RimPower",
                                         .25f
                                        );
      this.internationalMedalMaterial.CC(
                                         "_ReflMix",
                                         .75f
                                        );

      // The trophy uses the GarageBlur25 cube map, with rim power 0.17 and reflection mix 0.7.
      this.trophyMaterial.VB.SetTexture(
                                        "_Cube",
                                        XQ.ZO.BB("GarageBlur25")
                                       );
      this.trophyMaterial.CC(
                             "_RimPower",
                             .17f
                            );
      this.trophyMaterial.CC(
                             "_ReflMix",
                             .7f
                            );

      // The first lanyard takes the national material and the second takes the international one;
      // both are skinned, so both get Bone4.
      QD firstLanyard = RK.HB(this.OH, "ACCESSORIES/lanyardFirst");
      firstLanyard.LL.renderer.material = this.nationalLanyardMaterial.VB;
      firstLanyard.LL.GetComponent<UnityEngine.SkinnedMeshRenderer>()
                  .quality              = UnityEngine.SkinQuality.Bone4;

      QD secondLanyard = RK.HB(this.OH, "ACCESSORIES/lanyardSecond");
      secondLanyard.LL.renderer.material = this.internationalLanyardMaterial.VB;
      secondLanyard.LL.GetComponent<UnityEngine.SkinnedMeshRenderer>()
                   .quality              = UnityEngine.SkinQuality.Bone4;

      // The medalClubSecond slot gets the national material, and the medalNational slot gets the
      // international one.
      RK.DB(RK.HB(this.OH, "medalClubSecond_ROTATE/medalClubSecond"), this.nationalMedalMaterial);
      RK.DB(RK.HB(this.OH, "medalsFirst_ROTATE/medalNational"), this.internationalMedalMaterial);
      // The same trophyMaterial instance goes on both trophy parts, so RM releases it only once.
      RK.DB(RK.HB(this.OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase"), this.trophyMaterial);
      RK.DB(RK.HB(this.OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop"), this.trophyMaterial);
    }

    /// <summary>
    ///   Performs custom disposing logic.
    /// </summary>
    protected override void RM()
    {
      // Base cleanup runs first; then the five materials made in the constructor are released.
      base.RM();
      PM.AB(this.nationalLanyardMaterial);
      PM.AB(this.internationalLanyardMaterial);
      PM.AB(this.nationalMedalMaterial);
      PM.AB(this.internationalMedalMaterial);
      PM.AB(this.trophyMaterial);
    }
  }
}
