/*
 * Two-state switch whose dot sits at minX when off and maxX when on. Clicking the background
 * toggles it, and dragging moves the dot within that range. Releasing a drag snaps the dot to
 * whichever half it is in. Every path goes through Value, which repositions the dot and plays a
 * sound and raises Changed only when the state really changes.
 */
using System;

using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.Widgets {
  public class ToggleSwitch : IDisposable {
    public event Action<bool> Changed = delegate { };
    private readonly Graphic bigDot;
    private readonly IInstance instance;
    private readonly IMaterialis material;
    private readonly float maxX;
    private readonly float minX;
    private bool value;

    public bool Value {
      get { return value; }
      set {
        bool change = value != this.value;
        this.value = value;
        bigDot.LocalX = value ? maxX : minX;
        if(change) {
          Sfx.Effects.ToggleSwitch().Play();
          Changed(value);
        }
      }
    }

    public ToggleSwitch(string name, IInstance parent, Point position, IMaterialis material, float zOrder, bool initialValue) {
      this.material = material.Retain();
      minX = (float)(SX)34f;
      maxX = (float)(SX)84f;
      instance = new OverlayGroup(name, parent: parent, position: position, zOrder: zOrder);
      CreateBackground(instance, material, Toggle);
      bigDot = Graphic.Create(material.Material, PauseScreenForegroundAtlas.BigDot, parent: instance, zOrder: 1f, name: "BigDot", position: new SPoint(50f, 15f), pivot: GuiPivotPoints.MiddleCentre);
      bigDot.MakeDraggable(null, OnDragging, OnDragEnded, v => Toggle());
      // Setting the field first makes the setter see no change, so construction places the dot
      // without a sound or Changed.
      Value = value = initialValue;
    }

    public void Dispose() {
      material.ReleaseIfNotNull();
      bigDot.DisposeIfNotNull();
      instance.DisposeIfNotNull();
    }

    public void Toggle() {
      Value = !Value;
    }

    private static void CreateBackground(IInstance parent, IMaterialis material, Action onClick) {
      Graphic.Create(material.Material, PauseScreenForegroundAtlas.ToggleBackground, parent: parent, zOrder: 0f, name: "Background", position: new SPoint(0f, -18f)).MakeClickable(onClick);
    }

    private void OnDragEnded(UnityEngine.Vector3 hp) {
      hp *= YScreen.D2TRatio;
      float x = bigDot.TransformPositionToLocal(hp).x.Collar(minX, maxX);
      float range = maxX - minX;
      float v = x - minX;
      // Snaps at the midpoint, with ties going off. If minX and maxX come out as 34 and 84, the
      // range is 50: a drop at 60 gives 26 > 25, on; a drop at 59 gives exactly 25, off.
      Value = v > range / 2f;
    }

    /// <summary>
    /// Only moves the dot; Value stays unchanged until the drag ends.
    /// </summary>
    private void OnDragging(UnityEngine.Vector3 hp) {
      hp *= YScreen.D2TRatio;
      var diff = bigDot.TransformPositionToLocal(hp);
      bigDot.LocalX = diff.x.Collar(minX, maxX);
    }
  }
}
