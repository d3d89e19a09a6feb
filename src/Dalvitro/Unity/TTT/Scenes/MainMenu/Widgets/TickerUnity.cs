/*
 * Static facade over a single ticker bar that slides down from the top of the screen, with its
 * text sliding in from the side. LoadResources must run first: it builds the shared background,
 * label and overlay group, which are static in TickerController, and it creates the stack. A
 * TickerController instance stands for the bar currently shown: creating one slides the bar in,
 * and Hide slides it out and drops it, so the next Display or Push creates a new one. Push saves
 * the current text and z order and Pop restores them, hiding the bar when nothing is saved;
 * Display replaces the text and discards saved entries.
 */
using System.Collections.Generic;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.ProceduralAssets;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using UnityEngine;
using Lanrimex.Unity.Core;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets
{
  public static class TickerUnity
  {
    private static TickerController                        controller;
    /// <summary>
    /// Created only by LoadResources, which must therefore run before Display, Push or Pop reach
    /// it.
    /// </summary>
    private static Stack<Pair> stack;

    /// <summary>
    /// Shows null text while keeping the bar on screen and clears saved entries.
    /// </summary>
    public static void Clear() { Display(); }
    public static void Display(string text = null)
    {
      if (controller == null) controller = new TickerController(text);
      else
        controller.DisplayText(text);

      // Saved entries are discarded, so a following Pop hides the bar instead of restoring older
      // text.
      stack.Clear();
    }

    public static void DisplayNameBasedText(string nameLessMsg, params string[] nameMsg)
    {
      // Picks one of the name templates at random and fills it with the player's name; with no
      // name entered or no templates, the nameless message is used.
      if (Profile.HasEnteredName && nameMsg.Length > 0)
        Display(nameMsg.SelectRandom().Fill(Profile.Name));
      else
        Display(nameLessMsg);
    }

    public static void Dispose() { TickerController.Dispose(); }

    public static void Hide()
    {
      if (controller == null) return;

      controller.AnimateOut();
      // Dropping the controller makes the next Display or Push slide the bar in again; the shared
      // graphics stay alive until Dispose.
      controller = null;
    }

    /// <summary>
    /// Forgets the controller without animating, e.g. when the shared graphics are known to be
    /// parked already.
    /// </summary>
    public static void Initialise() { controller = null; }

    public static void LoadResources()
    { 
      TickerController.LoadResources();
      stack = new Stack<Pair>();
    }

    public static void Pop()
    {
      if (controller == null) return;

      if (stack.Count == 0)
      {
        Hide();
        return;
      }
      var pair = stack.Pop();
      controller.DisplayText(pair.Text);
      // The ZOrder setter ignores null, so an entry saved without a z order keeps the current one.
      controller.ZOrder = pair.ZOrder;
    }

    public static void Push(string text, float? zorder = null)
    {
      if (controller == null)
      {
        // Nothing is saved for the first push, so a Pop with an empty stack hides the bar.
        controller = new TickerController(text)
        {
          ZOrder = zorder
        };
        return;
      }

      stack.Push(new Pair(controller.Text, controller.ZOrder));
      controller.DisplayText(text);
      controller.ZOrder    = zorder;
    }

    /// <summary>
    /// Changes the text at once, with no slide or sound; it needs a live controller.
    /// </summary>
    public static void SetText(string text) { controller.SetText(text); }

    #region Nested type: TickerController
    private class TickerController
    {
      /// <summary>
      /// Static so every controller drives the same single set of graphics built in LoadResources.
      /// </summary>
      private static Graphic background;
      private static Label   label;
      private static OverlayGroup ticker;
      
      public float? ZOrder
      {
        get { return ticker.ZOrder; }
        set
        {
          // Null means "keep the current z order", which lets Push and Pop pass optional values
          // straight through.
          if (!value.HasValue) return;

          ticker.ZOrder = value.Value;
        }
      }

      public static void Dispose()
      {
        background.DisposeIfNotNull();
        label.DisposeIfNotNull();
        ticker.DisposeIfNotNull();
      }

      public static void LoadResources()
      {
        ticker     = new OverlayGroup("Ticker", new Size(0, 0));
        // Full screen width and 50 scaled units high; its height is how far AnimateIn lowers the
        // group.
        background = Graphic.Create(Graphic.StandardMaterial(Textures.SolidBlack, Assets.Shaders.AlphaSelfIllumAlphaCombine),
          new Size(YScreen.width, (float)(SY)50f), UnityLayers.OrthoGui, "Background", null, new SPoint(0, 0), new Size(1, 1), false, 10f,
          ticker, 0.8f);        
        label = Label.Create("Text", "", null,
          Assets.Fonts.TrebuchetMs, (float)(SX)28f, ticker, new SPoint(YScreen.Usable.Left + 50f, 92f), null, 11f + Label.AddZIndexDebugValue(), null, Color.white,
          null, (float)(SX)957f, null, TextAnchor2.TopLeft, TextAlignment2.Left, TextOverflowX.Wrapped);

        label.ForceOffScreenLoad(UnityInstances.Common.GuiCamera);
        background.ForceOffScreenLoad(UnityInstances.Common.GuiCamera);
        // Parks the group at screen height; AnimateIn moves it to this Y minus the background
        // height and AnimateOut returns it here.
        ticker.        SetPositionY(YScreen.height);
      }

      public TickerController(string text)
      {
        AnimateIn(text);
        // Text records the requested string right away, while the label only shows it after the
        // slide-in completes.
        Text = text;
      }

      public string Text { get; private set; }
      public void AnimateOut()
      {
        ticker.MoveTo(0.0f, iTween.EaseType.linear, null, null, 0.3f, y: YScreen.height);
      }

      public void DisplayText(string text)
      {
        Effects.TickerSlide().Play(0f);

        // An empty label, as on first show, moves away instantly; otherwise the old text takes 0.3
        // to leave before ShowText runs.
        var delay = label.Text.IsNullOrEmpty() ? 0f : 0.3f;
        label.MoveTo(0f, iTween.EaseType.linear, null, null, delay, y: YScreen.height, onComplete: () =>
        {
          ShowText(text);
        });

        // Set before the label changes, so a Push during the transition saves the new text, not
        // the outgoing one.
        Text = text;
      }

      public void SetText(string text)
      {
        Text       = text;
        label.Text = text;
      }

      private void AnimateIn(string text)
      {
        // Cleared so that a DisplayText arriving during the slide-in sees an empty label and skips
        // the exit move.
        label.Text = string.Empty;
        ticker.MoveTo(0.0f, iTween.EaseType.linear, null, null, 0.3f, y: YScreen.height - background.Size.Height, onComplete: () =>
        {
          ShowText(text);
        });
      }

      private void ShowText(string text)
      {
        label.Text = text;
        // Resets the label to its start x and a local Y of 8 scaled units, then slides it over 0.9
        // to 16 scaled units right of the usable left edge.
        label.X = -YScreen.Usable.Right;
        label.LocalY = (float)(SY)8f;
        label.MoveTo(0f, iTween.EaseType.linear, true, null, 0.9f, x: YScreen.Usable.Left + (float)(SX)16f);
      }
    }
    #endregion

    #region Nested type: Pair
    /// <summary>
    /// One saved entry: the ticker text and optional z order from just before a Push.
    /// </summary>
    private struct Pair
    {
      public Pair(string text, float? zorder) : this()
      {
        Text = text;
        ZOrder = zorder;
      }

      public string Text { get; private set; }
      public float? ZOrder { get; private set; }
    }
    #endregion
  }
}
