/*
 * Sets up a KMD character of kind JMD.KutoNational. It scales OH to 0.9, calls KM(0f) on the
 * crown, gold tooth, trophy parts, second lanyard and two medal objects, and gives three new
 * materials to the first lanyard, the first club medal and the ball. RM releases these materials
 * after the base cleanup, because this class creates them.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class SMD : KMD
  {
    private readonly SM ballMaterial;

    private readonly SM lanyardMaterial;

    private readonly SM medalMaterial;

    /// <summary>
    ///   Initializes a new instance of the <see cref="SMD" /> class.
    /// </summary>
    public SMD(string name, ushort number) : base(name, number, JMD.KutoNational)
    {
      this.OH.YL = new UnityEngine.Vector3(0.9f, 0.9f, 0.9f);

      RK.HB(this.OH, "ACCESSORIES/lanyardSecond").KM(0f);
      RK.HB(this.OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").KM(0f);
      RK.HB(this.OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").KM(0f);
      QD trophyBase = RK.HB(this.OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase");
      trophyBase.KM(0f);
      QD trophyTop = RK.HB(this.OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop");
      trophyTop.KM(0f);
      RK.HB(this.OH, "medalClubSecond_ROTATE/medalClubSecond").KM(0f);
      RK.HB(this.OH, "medalsFirst_ROTATE/medalNational").KM(0f);

      // The medal and lanyard textures come from the CQ lookups keyed by LAB.NationalCard.
      this.medalMaterial
        = new TM(
                 XQ.BP.AP.JB,
                 XQ.WQ.CQ.IB(LAB.NationalCard)
                )
         .RB();
      this.lanyardMaterial = new TM(
                                    XQ.BP.OB,
                                    XQ.WQ.CQ.HB(LAB.NationalCard)
                                   )
                            .RB();
      this.ballMaterial = new TM(XQ.BP.LB,
                                 XQ.WQ.CQ.BB
                                )
                         .RB();

      // All three materials share AC 3004.
      this.medalMaterial.AC = 3004;
      this.lanyardMaterial.AC = 3004;
      this.ballMaterial.AC = 3004;

      // VB is the underlying Unity Material. The medal gets the GarageBlur70 cube map, rim power 0
      // and reflection mix 0.7.
      this.medalMaterial.VB.SetTexture(
                                       "_Cube",
                                       XQ.ZO.BB("GarageBlur70")
                                      );
      this.medalMaterial.CC(
                            "_RimPower",
                            0f
                           );
      this.medalMaterial.CC(
                            "_ReflMix",
                            0.7f
                           );

      QD lanyard = RK.HB(this.OH, "ACCESSORIES/lanyardFirst");
      // The lanyard is skinned, so its material goes straight onto the renderer and its skin
      // quality is set to Bone4.
      lanyard.LL.renderer.material = this.lanyardMaterial.VB;
      lanyard.LL.GetComponent<UnityEngine.SkinnedMeshRenderer>()
             .quality              = UnityEngine.SkinQuality.Bone4;

      RK.DB(RK.HB(this.OH, "medalsFirst_ROTATE/medalClubFirst"), this.medalMaterial);
      RK.DB(RK.HB(this.OH, "ballAnim/BALL"), this.ballMaterial);
    }

    /// <summary>
    ///   Performs custom disposing logic.
    /// </summary>
    protected override void RM()
    {
      // Base cleanup runs first; then the three materials made in the constructor are released.
      base.RM();
      PM.AB(this.medalMaterial);
      PM.AB(this.lanyardMaterial);
      PM.AB(this.ballMaterial);
    }
  }
}
