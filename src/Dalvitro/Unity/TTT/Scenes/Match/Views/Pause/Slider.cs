/*
 * Horizontal slider widget inside an overlay group. A background is built from a left cap, a
 * stretched middle and a right cap, and a dot sits on it. When draggable, pointer positions on the
 * background are turned into an x and then into a value through SetValueFromX. The Value setter
 * bounds the value, skips near-identical updates, plays a tick when the rounded value changes,
 * moves the dot by linear interpolation between minX and maxX, and raises Changed. The material
 * retained in the constructor is released in Dispose.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.Scenes.Match.Views.Pause
{
    public class Slider : IDisposable
    {
        private readonly Graphic bigDot;

        private readonly OverlayGroup instance;
        private readonly IMaterialis material;
        private readonly float maxVal;
        private readonly bool playSound;
        private readonly float maxX;
        private readonly float minVal;
        private readonly float minX;
        /// <summary>
        /// Starts as an empty delegate, so it can be invoked without a null check.
        /// </summary>
        private Action<float> changed = delegate { };
        /// <summary>
        /// Null until the first assignment, so the first set never counts as a repeat and plays no
        /// tick.
        /// </summary>
        private float? value;

        public Slider(string name, IInstance parent, Point position, IMaterialis material, float zOrder, float width,
            float minVal, float maxVal, Sprite leftCapSprite, Sprite rightCapSprite, Sprite middleSprite, Sprite bigDotSprite, bool draggable = true, bool playSound = true)
        {
            this.material = material.Retain();
            this.minVal = minVal;
            this.maxVal = maxVal;
            this.playSound = playSound;

            instance = new OverlayGroup(name, null, position, parent, null, zOrder);
            // SetValueFromX reads minX and maxX, which are assigned just below. That works because
            // drags call it only later.
            CreateBackground(instance, material, width, SetValueFromX, leftCapSprite, rightCapSprite, middleSprite, draggable);
            // The dot's track is inset by (SX) 26f from each end of the width.
            minX = (SX) 26f;
            maxX = width - (SX) 26f;
            bigDot = Graphic.Create(material.Material, bigDotSprite, null, "BigDot", new SPoint(50, 16), parent: instance, pivot: GuiPivotPoints.MiddleCentre);
        }

        public event Action<float> Changed
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        public float Value
        {
            set
            {
                // The incoming value is passed through Collar with minVal and maxVal as bounds.
                value = NumericExtensions.Collar(value, minVal, maxVal);
                // A value RoughlyEquals to the current one, with argument 5, changes nothing and
                // raises no event.
                if (this.value.HasValue && NumericExtensions.RoughlyEquals(value, this.value.Value, 5)) return;
                if (this.value.HasValue)
                {
                    // A tick plays when the whole-number rounding differs: 3.4 to 3.6 goes from 3
                    // to 4 and ticks, while 3.1 to 3.4 does not.
                    var previous = NumericExtensions.Round(this.value.Value, 0);
                    var current = NumericExtensions.Round(value, 0);
                    if (!NumericExtensions.RoughlyEquals(previous, current, 2) && playSound)
                    {
                        Audio.Sfx.Effects.SliderTick().Play();
                    }
                }
                this.value = value;
                // With minX 26, maxX 274 and a range of 0 to 10, ratio is 24.8, so value 5 puts
                // the dot at 26 + 124 = 150.
                var ratio = (maxX - minX)/(maxVal - minVal);
                var valueLeft = value - minVal;
                var left = minX + ratio*valueLeft;
                // The result is bounded again with Collar between minX and maxX before it is
                // applied.
                bigDot.LocalX = NumericExtensions.Collar(left, minX, maxX);
                // Listeners get the bounded value, and this includes the first assignment.
                changed(value);
            }
        }

        private static void CreateBackground(IInstance parent, IMaterialis material, float width, Action<float> onUpdate, Sprite leftCapSprite, Sprite rightCapSprite, Sprite middleSprite, bool draggable)
        {
            var x = 0;
            var h = leftCapSprite.Size.Height;
            var l = leftCapSprite.Size.Width;
            var d = l;
            var r = rightCapSprite.Size.Width;
            // The caps take their own sprite widths. With width 300 and caps 20 wide, the middle
            // starts at 20 and the right cap at 280.
            var m = width - r;
            // The middle fills the space between the caps: width minus left cap width minus right
            // cap width.
            var w = width - d - r;
            // The mesh height is (SY) 28f, whatever the cap sprite height.
            var s = new Size(width, (SY) 28f);

            var mesh = PlaneFromVertsAndUvsBuilder2.Build(s, material.Material.TextureSize(), GuiPivotPoints.BottomLeft, new[]
            {
                new[]
                {
                    new PixVert2(new Rect(x, 0, l, h), leftCapSprite.Rect),
                    new PixVert2(new Rect(d, 0, w, h), middleSprite.Rect),
                    new PixVert2(new Rect(m, 0, r, h), rightCapSprite.Rect)
                }
            });

            var background = Graphic.Create(material.Material, mesh, s, name: "Background", parent: parent, position: new SPoint(0, 0));

            // A slider that cannot be dragged gets no collider and no drag handlers, so only code
            // sets its value.
            if (!draggable)
                return;
            
            // The collider gives the background a hit area for the drag handlers.
            background.AddComponent<BoxCollider>().size = new Vector3(1, 1.9f, 0);
            background.MakeDraggable(delegate(Vector3 v)
            {
                // Both handlers do the same: they scale the point by YScreen.D2TRatio, move it
                // into the background's local space, and pass local.x times width as the x for
                // SetValueFromX.
                v *= YScreen.D2TRatio;
                var local = background.GameObject.transform.InverseTransformPoint(v);
                onUpdate(local.x * width);
            }, delegate(Vector3 v)
            {
                v *= YScreen.D2TRatio;
                var local = background.GameObject.transform.InverseTransformPoint(v);
                onUpdate(local.x * width);
            });
        }
        
        public void Dispose()
        {
            // Balances the Retain in the constructor.
            material.ReleaseIfNotNull();
            bigDot.DisposeIfNotNull();
            instance.DisposeIfNotNull();
        }

        /// <summary>
        /// Hide and Show only switch the group's Enabled flag, and the value is kept.
        /// </summary>
        public void Hide()
        {
            instance.Enabled = false;
        }

        public void Show()
        {
            instance.Enabled = true;
        }

        /// <summary>
        /// Inverse of the mapping in the Value setter: x 150 with minX 26, maxX 274 and a range of
        /// 0 to 10 gives 124 / 248 * 10 = 5.
        /// </summary>
        private void SetValueFromX(float x)
        {
            var tpd = maxX - minX;
            var ratio = (x - minX)/tpd*(maxVal - minVal);
            Value = minVal + ratio;
        }
    }
}
