/*
 * Base for a rigged character. The constructor creates OH from the given name, takes its Animator
 * and plays KutoStatic, then builds six materials and assigns them to bone paths. LR picks the
 * subclass from a LAB value, and each subclass supplies the default animation. Most public methods
 * switch animation through PlayAnimation; XW and DX swap the shadow states, ZN changes the flag
 * texture, UO halts the animator, and RM releases the six materials.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public abstract class KMD : SD
  {
    protected static int MH;
    private readonly JMD defaultAnimation;
    protected readonly QD OH;
    private Animator animator;
    private SM bodyMaterial;
    private JMD? currentAnimation;
    private SM eyeMaterial;
    private SM flagMaterial;
    private SM flagstickMaterial;
    private QD shadow;
    private SM shadowMaterial;
    private QD walkoffShadow;
    private SM walkoffShadowMaterial;

    protected KMD(string name, ushort test, JMD anim)
    {
      defaultAnimation = anim;
      OH = XQ.SO.QO.AB.BB(new global::UnityEngine.Vector3?(), new global::UnityEngine.Quaternion?(), new float?(), (WJ) null, name, (QD) null, new global::UnityEngine.Vector3?(), true);
      LL = OH.LL;
      // SetupAnimator has to run before any PlayAnimation call, because that call uses the
      // animator field.
      SetupAnimator();
      SetupMaterials(test);
    }

    public static KMD LR(ushort test, LAB type, string name = "Kuto")
    {
      switch (type)
      {
        case LAB.NationalCard:
          return new SMD(name, test);
        case LAB.InternationalCard:
          return new NMD(name, test);
        case LAB.WorldChampCard:
          return new TMD(name, test);
        case LAB.GoldCard:
          return new MMD(name, test);
        // Any other LAB value yields LMD.
        default:
          return new LMD(name, test);
      }
    }

    public void ZN(ushort test) => flagMaterial.DC(XQ.WQ.FP.VC(test));

    public void VW() => PlayAnimation(JMD.KutoFightLeft);

    public void WW() => PlayAnimation(JMD.KutoFightRight);

    public void XW()
    {
      // XW and DX are inverses. XW calls KM(0) on the walk-off shadow and fades the main shadow to
      // 0 over 0.2s, then calls HideShadow. DX calls LM(0) on both shadows, sets the main shadow
      // to 0 and fades it to 1 over 0.2s.
      walkoffShadow.KM(0.0f);
      ZJ.EB(shadow, new float?(0.0f), new float?(), iTween.EaseType.linear, new float?(), true, iTween.LoopType.none, (string) null, new float?(0.2f), (System.Action) null, new System.Action(HideShadow));
    }

    public void YW() => PlayAnimation(defaultAnimation);

    /// <summary>
    /// Unlike the other animation calls, this one always restarts the animation and then jumps
    /// ahead a random number of whole seconds.
    /// </summary>
    public void ZW() => PlayAnimationAtRandomTime(defaultAnimation, 5, 9);

    public void AX() => PlayAnimation(JMD.KutoLose);

    public void BX() => PlayAnimation(JMD.KutoQuitLeft);

    public void CX() => PlayAnimation(JMD.KutoQuitRight);

    public void DX()
    {
      walkoffShadow.LM(0.0f);
      shadow.LM(0.0f);
      ZJ.VB(shadow, 0.0f, false);
      ZJ.EB(shadow, new float?(1f), new float?(), iTween.EaseType.linear, new float?(), true, iTween.LoopType.none, (string) null, new float?(0.2f), (System.Action) null, (System.Action) null);
    }

    public void UO()
    {
      // Clearing currentAnimation lets the next PlayAnimation call start again, even for the same
      // animation.
      currentAnimation = new JMD?();
      animator.speed = 0.0f;
    }

    public void EX() => PlayAnimation(JMD.KutoWin);

    protected override void RM()
    {
      Dalvitro.Unity.TTT.Runtime.PM.AB((WD<SM>) bodyMaterial);
      Dalvitro.Unity.TTT.Runtime.PM.AB((WD<SM>) eyeMaterial);
      Dalvitro.Unity.TTT.Runtime.PM.AB((WD<SM>) flagstickMaterial);
      Dalvitro.Unity.TTT.Runtime.PM.AB((WD<SM>) shadowMaterial);
      Dalvitro.Unity.TTT.Runtime.PM.AB((WD<SM>) flagMaterial);
      Dalvitro.Unity.TTT.Runtime.PM.AB((WD<SM>) walkoffShadowMaterial);
    }

    private void SetupMaterials(ushort test)
    {
      flagstickMaterial = new TM(XQ.BP.AP.JB, XQ.WQ.CQ.FB, (string) null).RB();
      bodyMaterial = new TM(XQ.BP.AP.JB, XQ.WQ.CQ.CB, (string) null).RB();
      eyeMaterial = new TM(XQ.BP.AP.JB, XQ.WQ.CQ.EB, (string) null).RB();
      shadowMaterial = new TM(XQ.BP.BB, XQ.WQ.CQ.JB, (string) null).RB();
      walkoffShadowMaterial = new TM(XQ.BP.AB, XQ.WQ.CQ.JB, (string) null).RB();
      flagMaterial = new TM(XQ.BP.LB, XQ.WQ.FP.VC(test), (string) null).RB();
      // Unity draws lower queues first, so the order is walk-off shadow at 3001, then shadow at
      // 3003, then body, eye, flagstick and flag at 3004.
      flagstickMaterial.AC = 3004;
      bodyMaterial.AC = 3004;
      eyeMaterial.AC = 3004;
      flagMaterial.AC = 3004;
      eyeMaterial.VB.SetTexture("_Cube", (Texture) XQ.ZO.BB("GarageBlur70"));
      eyeMaterial.CC("_RimPower", 0.18f);
      eyeMaterial.CC("_ReflMix", 0.28f);
      bodyMaterial.VB.SetTexture("_Cube", (Texture) XQ.ZO.BB("GarageBlur70"));
      bodyMaterial.CC("_RimPower", 0.18f);
      bodyMaterial.CC("_ReflMix", 0.28f);
      flagstickMaterial.VB.SetTexture("_Cube", (Texture) XQ.ZO.BB("GarageBlur70"));
      flagstickMaterial.CC("_RimPower", 0.2f);
      flagstickMaterial.CC("_ReflMix", 1f);
      shadowMaterial.AC = 3003;
      walkoffShadowMaterial.AC = 3001;
      RK.DB(RK.HB(OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/L_shoulder/L_elbow/L_wrist/flagstick"), flagstickMaterial);
      RK.DB(RK.HB(OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/L_shoulder/L_elbow/L_wrist/flagstick/flag"), flagMaterial);
      RK.DB(RK.HB(OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/L_eyeCtrl/L_eye"), eyeMaterial);
      RK.DB(RK.HB(OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/R_eyeCtrl/R_eye"), eyeMaterial);
      // The eye material also covers the teeth.
      RK.DB(RK.HB(OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/teeth"), eyeMaterial);
      shadow = RK.DB(RK.HB(OH, "shadow"), shadowMaterial);
      walkoffShadow = RK.DB(RK.HB(OH, "shadowWalkoff"), walkoffShadowMaterial);
      QD body = RK.HB(OH, "KUTO_BODY");
      // The body gets its material directly on its renderer instead of through RK.DB; Bone4 lets
      // each vertex follow up to four bones.
      body.LL.renderer.material = bodyMaterial.VB;
      body.LL.GetComponent<SkinnedMeshRenderer>().quality = SkinQuality.Bone4;
    }

    private void SetupAnimator()
    {
      animator = OH.LL.GetComponent<Animator>();
      animator.runtimeAnimatorController = Resources.Load("AnimatorControllers/MiletixAnimatorController") as RuntimeAnimatorController;
      PlayAnimation(JMD.KutoStatic);
    }

    private void PlayAnimation(JMD anim)
    {
      // If the requested animation is already current, the call returns, so repeated calls don't
      // restart it; after UO the field is null and any animation plays.
      if (currentAnimation == anim)
        return;
      currentAnimation = new JMD?(anim);
      animator.speed = 1f;
      // The animator state name has to match the JMD member name, and the state is played on layer
      // 0.
      animator.Play(anim.ToString(), 0);
    }

    private void PlayAnimationAtRandomTime(JMD anim, int min, int max)
    {
      currentAnimation = new JMD?(anim);
      animator.speed = 1f;
      animator.Play(anim.ToString(), 0);
      // The int Range excludes max, so with 5 and 9 the offset is 5, 6, 7 or 8, and Update
      // advances the animator by that many seconds.
      int random = UnityEngine.Random.Range(min, max);
      animator.Update((float) random);
    }

    private void HideShadow() => shadow.KM(0.0f);
  }
}
