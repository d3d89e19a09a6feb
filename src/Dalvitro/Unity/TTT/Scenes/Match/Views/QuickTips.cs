/*
 * Shows a dismissable quick-tip banner along the bottom of the screen, made of a translucent black
 * strip, a title, and wrapped tip text to the title's right. The constructor builds everything off
 * screen and hooks the per-frame update. AnimateIn slides and fades the parts into place in
 * stages. The first input detected while the banner is enabled triggers AnimateOut, which fades
 * everything out and then disposes. Dispose can be called repeatedly and clears the group, after
 * which Pause and Resume do nothing.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.Scenes.Match.Views
{
  public class QuickTips : IDisposable
  {
    private readonly IInstance background;
    private OverlayGroup instance;
    private readonly IInstance text;
    private readonly Label title;
    private bool animatingOut;
    private bool disposed;

    private static IInstance CreateBackground(IInstance parent)
    {
      return
        Graphic.Create(new Material(Assets.Shaders.AlphaSelfIllumAlphaCombine)
        {
          mainTexture = Assets.Textures.SolidBlack
        }, new Size(YScreen.width, (SY)60), null, "Background", parent: parent, position: Vector3.zero, spritePosition: new Point(1, 1), spriteSize: new Size(1, 1), alpha: 0.8f);
    }

    private static IInstance CreateText(IInstance parent, string text, Label title)
    {
      // Places the text just past the title's right edge with a 20-unit gap and keeps a 20-unit
      // margin on the right: a title at 5 with width 260 gives x = 285 and a width of the screen
      // width minus 305.
      var x = title.LocalX + title.Size.Width + (SX)20;
      var maxWidth = YScreen.width - x - (SX)20;
      
      return Label.Create("Text", text,
        font: Assets.Fonts.TrebuchetMs,
        fontSize: (SX)23,
        parent: parent,
        position: new Point(YScreen.Usable.Left + x, (SY)28),
        zindex: 2 + Label.AddZIndexDebugValue(0.1f),
        width: maxWidth,
        textAnchor: TextAnchor2.MiddleLeft,
        alignment: TextAlignment2.Left,
        overflowX: TextOverflowX.Wrapped,
        alpha: 0.95f);
    }

    private static Label CreateTitle(IInstance parent)
    {
      return Label.Create("Title", TempTranslationsProvider.Get("QuickTips.Title"), Styles.TitleSilver,
        fontSize: (SX)54,
        parent: parent,
        position: new SPoint(5, -33),
        zindex: 2 + Label.AddZIndexDebugValue(0.1f),
        width: (SX)260,
        textAnchor: TextAnchor2.RenderedTopLeft,
        leading: (SX)3f,
        tracking: 12.666667f);
    }

    public QuickTips(QuickTip quickTip)
    {
      instance = new OverlayGroup("QuickTips", position: new Point(0, YScreen.height - (SY)60));
      background = CreateBackground(instance);
      title = CreateTitle(instance);
      text = CreateText(instance, quickTip.Text, title);

      // The group is built at its resting height so its children are laid out there, then moved
      // 200 units past the screen height so it stays hidden until AnimateIn puts it back.
      instance.Y = YScreen.height + (SY)200;
      instance.ForceOffScreenLoad(Instances.Common.Camera);
      Enabled = true;

      Context.Eventing.Update += OnUpdate;
    }

    public bool Enabled { get; set; }

    public IEnumerator AnimateIn()
    {
      if (disposed)
        yield break;

      background.SetAlpha(0.0f);
      text.SetAlpha(0.0f);
      title.SetAlpha(0.0f);

      // Set off screen
      background.LocalY = (SY)120;
      title.LocalX = -(SX)200;
      instance.Y = YScreen.height - (SY)60;

      background.FadeTo(0.8f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f);
      background.MoveTo(null, iTween.EaseType.easeOutQuad, true, null, null, 0.3f, null, 0f);

      // AnimateOut may start during any of these pauses; the checks stop the remaining fade-ins
      // from fighting the exit tweens.
      yield return new WaitForSeconds(0.3f);

      if (animatingOut)
        yield break;

      title.FadeTo(1, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f);
      title.MoveTo(null, iTween.EaseType.easeOutQuad, true, null, 0.4f, YScreen.Usable.Left + (SX)5);

      yield return new WaitForSeconds(0.2f);

      if (animatingOut)
        yield break;

      text.FadeTo(1, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null,
        0.4f);
    }

    private void OnUpdate()
    {
      if (!Enabled)
        return;

      // Input is ignored while disabled, so Disable keeps the banner up whatever the player does.
      if (!InputFactory.Create().Detected)
        return;

      // Only animate out once
      Context.Eventing.Update -= OnUpdate;
      AnimateOut().Asynchronously();
    }

    public IEnumerator AnimateOut()
    {
      // Runs at most once; the flag also makes AnimateIn stop at its next check.
      if (disposed ||
        animatingOut)
        yield break;

      Context.Eventing.Update -= OnUpdate;
      animatingOut = true;

      // Stops any entrance tweens still running before the exit ones start, so the two sets don't
      // compete.
      instance.StopAllTweens();
      text.FadeTo(0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.15f);
      title.FadeTo(0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.15f);
      title.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.3f, -(SX)200);
      background.FadeTo(0f, null, iTween.EaseType.easeInQuad, null, true, iTween.LoopType.none, null, 0.4f);
      background.MoveTo(null, iTween.EaseType.easeInQuad, null, null, null, 0.4f, null, YScreen.height);

      // Waits slightly longer than the longest exit tween (0.4 s) before tearing the group down.
      yield return new WaitForSeconds(0.5f);

      Dispose();
    }

    public void Disable()
    {
      Enabled = false;
    }

    public void Dispose()
    {
      if (disposed)
        return;

      disposed = true;

      Context.Eventing.Update -= OnUpdate;
      instance.DisposeIfNotNull();
      // Nulling the group is what turns Pause and Resume into no-ops afterwards.
      instance = null;
    }

    public void Enable()
    {
      Enabled = true;
    }

    public void Pause()
    {
      if (instance == null)
        return;

      // Pause fades the whole group out; Resume replays AnimateIn, which resets alphas and
      // positions, rather than fading the group back in.
      instance.FadeTo(0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f);
    }

    public void Resume()
    {
      if (instance == null)
        return;

      AnimateIn().Asynchronously();
    }
  }
}
