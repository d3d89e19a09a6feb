/*
 * Drives a three-digit seconds display (tens, units, tenths) by activating one child per digit
 * node, and defines a Circle struct for planar hit and distance queries. The constructor finds the
 * digit nodes, pushes one loaded material onto the meshes under the root and shows zero. SetTime
 * redraws only when the formatted text changes, CountUp steps it over frames, and Dispose releases
 * the material.
 */
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CountdownTimer : IDisposable
    {
        private readonly MaterialHandle material;
        private readonly ISceneElement tens;
        private readonly ISceneElement tenths;
        private readonly ISceneElement units;
        private string displayedText;

        public CountdownTimer(ISceneElement root)
        {
            tens = root.FindChild("tens");
            tenths = root.FindChild("tenths");
            units = root.FindChild("units");
            material = new MaterialLoader(AssetKeys.Materials.CountdownDigits, AssetKeys.Bundles.Effects.Name, null).Load();
            ApplyMaterial(root, material);
            SetTime(0);
        }

        private static void ApplyMaterial(ISceneElement element, MaterialHandle handle)
        {
            for (int i = 0; i < element.GameObject.transform.childCount; i++)
            {
                Transform child = element.GameObject.transform.GetChild(i);
                if (child.GetComponent<MeshRenderer>())
                {
                    child.GetComponent<MeshRenderer>().material = handle.Material;
                }
                else
                {
                    ApplyMaterial(child, handle);
                }
            }
        }

        private static void ApplyMaterial(Transform parent, MaterialHandle handle)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                Transform child = parent.GetChild(i);
                if (child.GetComponent<MeshRenderer>())
                {
                    child.GetComponent<MeshRenderer>().material = handle.Material;
                }
                else
                {
                    ApplyMaterial(child, handle);
                }
            }
        }

        public IEnumerator CountUp(int from, int to)
        {
            int current = from;
            // The do-while runs at least once: 0 to 1000 shows 300, 600, 900 and 1000 over four
            // frames.
            do
            {
                yield return new WaitForEndOfFrame();
                current = MathEx.Min(current + 300, to);
                SetTime(current);
            }
            while (current < to);
        }

        public void Dispose()
        {
            AssetCache.Release<MaterialHandle>(material);
        }

        [HotPath]
        public void SetTime(int milliseconds)
        {
            float seconds = milliseconds / 1000f;
            // en-GB makes '.' the decimal separator, which the Split below relies on; F1 keeps one
            // decimal place.
            string text = seconds.ToString("F1", new CultureInfo("en-GB"));
            if (text == displayedText)
            {
                return;
            }

            displayedText = text;
            string[] parts = text.Split('.');
            string whole = parts[0];
            string fraction = parts[1];
            // 12340 ms gives 12.3, so tens is 1, units 2 and tenths 3; 5000 gives 5.0 with a 0 in
            // tens. From 100 s up, only the first two whole digits show. A negative time would
            // pass '-' to int.Parse and throw FormatException.
            if (whole.Length > 1)
            {
                ShowDigit(whole[0], tens);
                ShowDigit(whole[1], units);
            }
            else
            {
                ShowDigit('0', tens);
                ShowDigit(whole[0], units);
            }

            ShowDigit(fraction[0], tenths);
        }

        private void ShowDigit(char digit, ISceneNode node)
        {
            // Child i is active only when i equals the digit, so the node's children must be
            // ordered 0 to 9; with fewer than digit+1 children, none is shown.
            int value = int.Parse(digit.ToString());
            for (int i = 0; i < node.GameObject.transform.childCount; i++)
            {
                Transform child = node.GameObject.transform.GetChild(i);
                child.gameObject.SetActive(value == i);
            }
        }
    }

    public struct Circle : ICircle
    {
        private float radius;

        private readonly Vector3[] triangle;
        private readonly float area2;

        public Circle(Vector3 position, float radius)
        {
            // C# requires every struct field to be assigned before the constructor may call
            // property setters, and assigning default does that first.
            this = default(Circle);
            this.Position = position;
            this.Radius = radius;
            // Triangle with base corners (x-r, y-r) and (x+r, y-r) and apex (x, y+r), all at z 0.
            this.triangle = new Vector3[3]
            {
                new Vector3(this.Position.x - this.Radius, this.Position.y - this.Radius, 0.0f),
                new Vector3(this.Position.x, this.Position.y + this.Radius, 0.0f),
                new Vector3(this.Position.x + this.Radius, this.Position.y - this.Radius, 0.0f)
            };
            // Signed triangle area: for radius 1 at the origin it is -2, negative because the
            // vertices run clockwise.
            this.area2 = 0.5f * (-this.triangle[1].y * this.triangle[2].x + this.triangle[0].y * (-this.triangle[1].x + this.triangle[2].x) + this.triangle[0].x * (this.triangle[1].y - this.triangle[2].y) + this.triangle[1].x * this.triangle[2].y);
        }

        public Vector3 Position { get; private set; }

        public float Radius
        {
            get
            {
                return this.radius;
            }

            private set
            {
                radius = value;
            }
        }

        public bool ContainsPoint(Vector3 point)
        {
            // Barycentric test against the triangle using x and y only; the sign flip handles
            // either winding. For radius 1 at the origin, the centre gives 2 and 1, whose sum of 3
            // is under 4, so it is inside. Points on an edge fail the strict comparisons.
            int num = this.area2 < 0f ? -1 : 1;
            float num2 = (this.triangle[0].y * this.triangle[2].x - this.triangle[0].x * this.triangle[2].y + (this.triangle[2].y - this.triangle[0].y) * point.x + (this.triangle[0].x - this.triangle[2].x) * point.y) * num;
            float num3 = (this.triangle[0].x * this.triangle[1].y - this.triangle[0].y * this.triangle[1].x + (this.triangle[0].y - this.triangle[1].y) * point.x + (this.triangle[1].x - this.triangle[0].x) * point.y) * num;
            return num2 > 0f && num3 > 0f && num2 + num3 < 2f * this.area2 * num;
        }

        public float DistanceFromPoint(Vector3 point)
        {
            Vector3 vector3 = point.WithZ(this.Position.z);
            // The point is moved to the circle's z first: with the centre at the origin and radius
            // 1, point (3, 4, 7) gives 5 - 1 = 4, and points inside give 0.
            return Mathf.Max((this.Position - vector3).magnitude - this.Radius, 0.0f);
        }

        public float DistanceFromCircle(ICircle other)
        {
            Vector3 vector3 = other.Position.WithZ(this.Position.z);
            // Edge-to-edge gap, clamped to 0 when the circles touch or overlap: radii 1 and 2 with
            // centres 5 apart give 2.
            float num = (this.Position - vector3).magnitude - this.Radius - other.Radius;
            return Mathf.Max(num, 0.0f);
        }
    }
}
