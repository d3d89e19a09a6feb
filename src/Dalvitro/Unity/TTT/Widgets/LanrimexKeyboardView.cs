/*
 * Builds and drives the on-screen keyboard model that LanrimexKeyboard wraps. LoadResources
 * instantiates the model off screen, gives the background and every key one shared material, and
 * wires each key's press and release to a short nudge tween and to the onClick callback. Key names
 * drive behaviour: the "key_" prefix is stripped, keys whose remaining name is one character get a
 * text label, and letter labels are collected so shifting can change their case. The shift, done
 * and animation members use fields that LoadResources assigns, so it has to run before them.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using YScreen = Lanrimex.Unity.Core.YScreen;
using UnityEngine;
using EaseType = iTween.EaseType;

namespace Dalvitro.Unity.TTT.Widgets
{
  public class LanrimexKeyboardView : IDisposable
  {
    readonly Action<string> onClick;
    /// <summary>
    /// Labels of single-character, non-digit keys, filled in transform order by PrepareKeys;
    /// EnableShift and DisableShift walk every slot, so the model is expected to supply exactly 26
    /// such keys.
    /// </summary>
    readonly Label[] alphaCharLabels;
    /// <summary>
    /// Rest local position of each key, captured before any press tween, so a release always
    /// returns the key to the same spot even when a press tween was cut short.
    /// </summary>
    readonly Dictionary<IInstance, Vector3> keyPositions;
    IInstance doneOffKey;

    IInstance doneOnKey;

    IInstance instance;

    IMaterialis material;

    IInstance shiftOffKey;
    IInstance shiftOnKey;
    public LanrimexKeyboardView(Action<string> onClick)
    {
      this.onClick = onClick;

      alphaCharLabels = new Label[26];
      keyPositions = new Dictionary<IInstance, Vector3>();
    }

    public void AnimateIn(Action onComplete)
    {
      // Slides the keyboard from its off-screen start at twice the screen height down to a y of
      // one screen height.
      instance.MoveTo(easeType: EaseType.easeOutQuad, time: 0.3f, y: YScreen.height, onComplete: onComplete);
    }

    public void AnimateOut(Action onComplete)
    {
      // Two stages: a 0.1 second dip of 40 scaled units as a wind-up, then a 0.3 second move back
      // to twice the screen height, the same spot LoadResources starts from, so AnimateIn can run
      // again; onComplete fires only after the second stage.
      instance.MoveTo(easeType: EaseType.easeInOutQuad, time: 0.1f, y: instance.Y - (SY) 40, onComplete: () =>
      {
        instance.MoveTo(easeType: EaseType.easeInQuad, time: 0.3f, y: YScreen.height * 2, onComplete: onComplete);
      });
    }

    public void DisableShift()
    {
      shiftOnKey.Disable();
      shiftOffKey.Enable();

      // Digit labels are not in this array, so only letters change case with the shift state.
      foreach (var label in alphaCharLabels)
      {
        label.Text = label.Text.ToLower();
      }
    }

    public void Dispose()
    {
      material.DisposeIfNotNull();
      instance.DisposeIfNotNull();
    }

    public void EnableShift()
    {
      shiftOnKey.Enable();
      shiftOffKey.Disable();

      foreach (var label in alphaCharLabels)
      {
        label.Text = label.Text.ToUpper();
      }
    }

    /// <summary>
    /// The done key exists as an on/off pair, and exactly one of the two is left enabled;
    /// EnterEnabled mirrors this.
    /// </summary>
    public void EnterDisabled()
    {
      doneOnKey.Disable();
      doneOffKey.Enable();
    }

    public void EnterEnabled()
    {
      doneOnKey.Enable();
      doneOffKey.Disable();
    }

    public void LoadResources()
    {
      instance = Assets.Models.Keyboard.Instantiate();

      var scale = (SX) 0.5f;
      var left = YScreen.width/2f;
      // Twice the screen height puts the keyboard out of view until AnimateIn brings it down.
      var bottom = YScreen.height*2;

      instance.Rotation = new Vector3(0, 0, 180).ToQuaternion();
      instance.Position = new Vector3(left, bottom, 50);
      instance.LocalScale = new Vector3(scale, scale, scale);

      var texture = Assets.Textures.Keyboard;
      // The material is shared by the background and all keys and is released in Dispose.
      material = new Materialis(Assets.Shaders.AlphaSelfIllum, texture).Retain();
      var background = instance.FindChild("background");
      background.AddMaterial(material);
      background.Layer = UnityLayers.OrthoGui;

      var keys = instance.FindChild("keys");

      // The backspace key only keeps its active variant; unlike done and shift it is never
      // toggled.
      keys.FindChild("key_backspaceOff").Disable();

      PrepareKeys(keys);

      doneOnKey = keys.FindChild("key_doneOn");
      doneOffKey = keys.FindChild("key_doneOff");

      shiftOnKey = keys.FindChild("key_shiftOn");
      shiftOffKey = keys.FindChild("key_shiftOff");
    }

    void PrepareKeys(IInstance keys)
    {
      // GetComponentsInChildren returns the keys transform itself as well as every descendant,
      // which is why the container is skipped below.
      var allChildren = keys.GameObject.GetComponentsInChildren<Transform>();

      var labelIndex = 0;

      foreach (var productionTransform in allChildren)
      {
        var key = new StandardInstance(productionTransform.gameObject);

        if (key.Equals(keys)) continue;

        keyPositions.Add(key, key.LocalPosition);
        key.Layer = UnityLayers.OrthoGui;
        key.AddMaterial(material);
        key.AddComponent<BoxCollider>();

        var inputSubscriber = key.AddComponent<InputSubscriber>();

        inputSubscriber.InputStarted += hp => OnInputStarted(key);
        inputSubscriber.InputEnded += hp => OnInputEnded(key);

        // A name such as "key_a" becomes "a" and gets a label; "key_doneOn" becomes "doneOn" and
        // stays pressable but gets no label.
        var s = key.Name.Replace("key_", "");

        if (s.Length > 1) continue;

        var label = Label.Create(
                                 name:              "Label",
                                 text:              s,
                                 font:              Assets.Fonts.TrebuchetMs,
                                 fontSize:          (SX) 32,
                                 color:             Color.black,
                                 width:             (SX) 37.12f,
                                 textAnchor:        TextAnchor2.MiddleCenter,
                                 alignment:         TextAlignment2.Center,
                                 overflowX:         TextOverflowX.ScaledThenHidden);

        label.Parent = key;
        label.LocalPosition = new Point(0, 8);
        label.LocalZ = 1;

        // Digit keys such as "key_7" keep their label but are left out of the shift case changes.
        if (!char.IsDigit(s[0]))
        {
          alphaCharLabels[labelIndex++] = label;
        }
      }
    }

    void OnInputEnded(IInstance instance)
    {
      // StopAllTweens keeps a press tween and a release tween from fighting over the same key.
      var position = keyPositions[instance];

      instance.StopAllTweens();

      instance.MoveTo(time: 0.06f, isLocal: true, x: position.x, y: position.y);
    }

    void OnInputStarted(IInstance instance)
    {
      var position = keyPositions[instance];

      instance.StopAllTweens();

      // A press shifts the key 3 scaled units left and down; OnInputEnded moves it back to its
      // rest position.
      instance.MoveTo(time: 0.06f, isLocal: true, x: position.x - (SX) 3, y: position.y - (SY) 3);

      // Strips prefix and state suffix so "key_doneOn" gives "done", "key_shiftOff" gives "shift"
      // and "key_a" gives "a", the names LanrimexKeyboard maps to key codes; the callback fires on
      // press, not release.
      var label = instance.Name.Replace("key_", "").Replace("Off", "").Replace("On", "");

      onClick.Invoke(label);
    }
  }
}
