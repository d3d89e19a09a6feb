/*
 * Fades in and narrows a trophy's shadow as the trophy drops toward it, on each Update between
 * Start and Stop or Dispose. The trophy's starting height and the gap down to the shadow are
 * recorded at construction, and the shadow starts fully transparent.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
  public class ShadowAnimator : IDisposable
  {
    private readonly Single dist;
    private readonly IInstance shadow;
    private readonly IInstance trophy;
    private readonly Single y0;
    private Vector3 initialScale;

    public ShadowAnimator(IInstance shadow, IInstance trophy)
    {
      this.shadow = shadow;
      this.trophy = trophy;

      this.y0 = trophy.Y;
      this.initialScale = shadow.LocalScale;
      this.dist = y0 - shadow.Y;

      shadow.SetAlpha(0f);
    }

    public void Dispose()
    {
      Context.Eventing.Update -= OnUpdate;
    }

    public void Start()
    {
      Context.Eventing.Update += OnUpdate;
    }

    public void Stop()
    {
      Context.Eventing.Update -= OnUpdate;
    }

    private void OnUpdate()
    {
      // d is the fraction of the gap the trophy has fallen: 0 at the start and 1 at the shadow's
      // height.
      var d = (y0 - trophy.Y)/dist;
      // For d = 0.5, alpha = 0.5^10, about 0.001, and the width factor is 1.5; the shadow becomes
      // clearly visible only near d = 1, where the factor is 1.
      var alpha = d.Pow(10);
      var scaleScale = 1 + (1 - d);

      shadow.SetAlpha(alpha);
      // Only X and Z are widened; Y keeps its initial scale.
      shadow.LocalScale = new Vector3(scaleScale*initialScale.x,
                                      1*initialScale.y,
                                      scaleScale*initialScale.z);
    }
  }
}
