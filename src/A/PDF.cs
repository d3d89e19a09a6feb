/*
 * Exposes shaders by property: some forward to ZE, others load by resource path through NI.DB on
 * each read, and KB groups the custom shaders in a nested ODF created lazily.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
  public sealed class PDF
  {
    private ODF custom;

    public PDF()
    {
    }

    public Shader BB => ZE.AB;
    public Shader CB => ZE.BB;
    public Shader DB => ZE.CB;
    public Shader EB => ZE.DB;
    public Shader FB => ZE.EB;

    /// <summary>
    /// Nothing here caches this lookup; every read calls NI.DB again.
    /// </summary>
    public Shader GB => NI.DB<Shader>("Shaders/AlphaSelfIllumColourMultiplier");
    public Shader HB => ZE.FB;
    public Shader IB => ZE.HB;
    public Shader JB => ZE.IB;
    /// <summary>
    /// The first read creates ODF and stores it in custom; later reads reuse that instance.
    /// </summary>
    public ODF KB => custom ??= new ODF();
    public Shader LB => ZE.JB;
    public Shader MB => ZE.KB;
    public Shader NB => NI.DB<Shader>("Shaders/SelfIllumColourMultiplier");
    public Shader OB => NI.DB<Shader>("Shaders/SelfIllumNoCull");

    /// <summary>
    /// Each property loads from a Shaders/Custom path on every read, with no caching of its own.
    /// </summary>
    public sealed class ODF
    {
      public ODF()
      {
      }

      public Shader AB => NI.DB<Shader>("Shaders/Custom/AccuracyZones");
      public Shader BB => NI.DB<Shader>("Shaders/Custom/AlphaRefAdd");
      public Shader CB => NI.DB<Shader>("Shaders/Custom/FlashingBoost");
      public Shader DB => NI.DB<Shader>("Shaders/Custom/HorizontalAlpha");
      public Shader EB => NI.DB<Shader>("Shaders/Custom/HorizontalSplitPanelWithAlpha");
      public Shader FB => NI.DB<Shader>("Shaders/Custom/HumanBat");
      public Shader GB => NI.DB<Shader>("Shaders/Custom/LinearGradient");
      public Shader HB => NI.DB<Shader>("Shaders/Custom/TitleTextDecoration");
      public Shader IB => NI.DB<Shader>("Shaders/Custom/TitleTextFill");
      public Shader JB => NI.DB<Shader>("Shaders/Custom/TwoTexVertSplit");
      public Shader KB => NI.DB<Shader>("Shaders/Custom/Vignette");
      public Shader LB => NI.DB<Shader>("Shaders/Custom/VerticalAlpha");
    }
  }
}
