/*
 * Shows a clickable forum link, made of a label and a sprite graphic, that slides up from below
 * the screen and opens a configured URL when clicked, but only when History.DisplayForum is true.
 * The outer class retains the texture in its constructor and releases it once, either when Display
 * finds the forum switched off or on Dispose. The nested Content builds the label and graphic
 * under one game object and owns a retained material made from that texture. Display rebuilds
 * Content only when there is none or its game object is gone. Content's Display and Hide each stop
 * running tweens before moving, so the latest call decides where the link ends up.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Instance = Dalvitro.Unity.Widgets.Instance;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
  public class ForumMessage : IDisposable
  {
    private readonly Shader         shader;
    private readonly Sprite         sprite;
    private readonly ITexturino     texture;
    private          Content        content;
    /// <summary>
    /// Ensures the single Retain from the constructor is matched by at most one release, even when
    /// Display and Dispose both call ReleaseTexture.
    /// </summary>
    private          bool           textureReleased;

    public ForumMessage(Shader shader, ITexturino texture, Sprite sprite)
    {
      this.shader  = shader;
      this.sprite  = sprite;
      this.texture = texture.Retain();
    }

    public void Display(float time=0.7f, float delay=0)
    {
      // With the forum off, no Content will need the texture, so it is released at once; later
      // calls reach the guard in ReleaseTexture and do nothing more.
      if (!WillDisplay)
      {
        ReleaseTexture();
        return;
      }

      // Reuses the existing Content so repeated calls only replay the slide-in; a new one is built
      // on first use or after its game object has been destroyed.
      if (content == null || !content.StillExists)
        content = new Content(shader, texture, sprite, ForumRequested);
      content.Display(time, delay);
    }

    public void Dispose()
    {
       // The constructor's Retain on the texture is balanced here, or earlier in Display when
       // WillDisplay is false.
       content.DisposeIfNotNull();
       ReleaseTexture();
    }

    private void ReleaseTexture()
    {
      if (textureReleased)
        return;
      textureReleased = true;
      texture.ReleaseIfNotNull();
    }

    public void Hide()
    {
      // Nothing has been shown before the first Display that passed the WillDisplay check.
      if (content == null)
        return;
      
      content.Hide();
    }

    private static void ForumRequested()
    {
      Application.OpenURL(Config.LanrimexUrl);
    }

    private static bool WillDisplay
    {
      get { return History.DisplayForum; }
    }

    #region Nested type: Content
    private class Content : Instance
    {
      private Graphic    graphic;
      private IMaterialis kutoMaterial;
      private Label      label;

      public Content(Shader shader, ITexturino texture, Sprite sprite, Action onClick) : base(new GameObject("ForumLinkContent"))
      {
        CreateLabel();
        CreateGraphic(shader, texture, sprite);

        graphic.MakeClickable(onClick);
        label.MakeClickable(onClick);
        // Centres the wider of label and graphic just inside the usable left edge; e.g. label
        // width 100 and graphic x scale 80 give Left + 50 + 11 scaled units.
        LocalX = YScreen.Usable.Left + Math.Max(label.Size.Width, graphic.LocalScale.x) * 0.5f + (float)(SX)11f;
      }

      private void CreateLabel()
      {
        label = Label.Create("ForumLabel", TempTranslationsProvider.Get("CommonTranslations.Forum"), Styles.TitleBlue,
          null, (float)(SX)48f, this, new SPoint(0, 12),
          null, 1f + Label.AddZIndexDebugValue(), null, null, null, null, null, TextAnchor2.RenderedTopCenter,
          padding: 11.52f, strokeSize: (float)(SX)3.072f);
      }

      private void CreateGraphic(Shader shader, ITexturino texture, Sprite sprite)
      {
        kutoMaterial = new Materialis(shader, texture).Retain();
        // The graphic's z order sits 0.1 below the label's, and both carry the same debug offset,
        // so their relative order stays fixed.
        graphic = Graphic.Create(kutoMaterial.Material, sprite, zOrder: 0.9f + Label.AddZIndexDebugValue(),
          name: "Kuto",
          pivot: GuiPivotPoints.BottomLeft
          , parent: this);
      }

      public void Display(float time, float delay)
      {
        // Jumps to 100 scaled units below the origin and eases up to 51 after the delay; stopping
        // tweens first keeps a running Hide from pulling it back down.
        this.StopAllTweens();
        Y = -(float)(SY)100f;
        this.MoveTo(delay, iTween.EaseType.easeOutQuad, y: (float)(SY)51f, time: time);
      }

      public override IInstance Hide()
      {
        this.StopAllTweens();
        // Returns linearly over 0.4 to the same Y that Display starts from.
        this.MoveTo(null, iTween.EaseType.linear, time: 0.4f, y: -(float)(SY)100f);
        return this;
      }

      protected override void OnDispose()
      {
        // Disposes the material retained in CreateGraphic; the texture itself stays owned by the
        // outer ForumMessage.
        kutoMaterial.DisposeIfNotNull();
      }
    }
    #endregion
  }
}
