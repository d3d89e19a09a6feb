/*
 * Tweens the vignette material's green channel, and on reset its red channel too, through a helper
 * EmptyInstance that is created on first use and recreated if destroyed. Each call stops that
 * helper's tweens first, so only one fade runs at a time.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Widgets
{
  public class VignetteFader : IDisposable
  {
    readonly Material material;
    EmptyInstance instance;

    public VignetteFader(Material material)
    {
      this.material = material;
    }

    public void FadeTo(float to)
    {
      if (instance == null || !instance.StillExists)
      {
        instance = new EmptyInstance("_VignetteFader");
      }

      instance.StopAllTweens();

      // Running fades were already stopped above, so reaching the target ends any motion.
      if (material.color.g.RoughlyEquals(to)) return;

      instance.ValueTo(material.color.g, to, (i, v) => material.color = material.color.SetG(v), time: 0.7f);
    }

    public void Reset(float time)
    {
      if (instance == null || !instance.StillExists)
      {
        instance = new EmptyInstance("_VignetteFader");
      }

      instance.StopAllTweens();

      var start = material.color.g;
      var start2 = material.color.r;

      // v runs from 1 to 0, and each channel is set to v capped by its starting value and ends at
      // 0.
      instance.ValueTo(1, 0, (i, v) => material.color = material.color.SetG(v.Cap(start)).SetR(v.Cap(start2)), time: time);
    }

    public void Dispose()
    {
      instance.DisposeIfNotNull();
      instance = null;
    }
  }
}
