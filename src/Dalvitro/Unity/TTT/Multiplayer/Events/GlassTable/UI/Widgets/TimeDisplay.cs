/*
 * Shows a time value on a timer model with tens, units and tenths nodes, leaving active only the
 * child whose index equals each digit. The constructor gives every mesh under the timer one
 * retained material and shows zero. SetValue formats the value and switches the children, and
 * AddTime is a coroutine that steps SetValue toward a target.
 */
using System;
using System.Collections;
using System.Globalization;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.Design;

using UnityEngine;
using Object = UnityEngine.Object;
using GlassTableTexture = Dalvitro.Unity.TTT.Assets.Textures.GlassTable;
using ShaderName = Dalvitro.Unity.TTT.Assets.Shaders;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets
{
    public class TimeDisplay : IDisposable
    {
        private readonly IMaterialis digitsMaterialis;
        private readonly IInstance digitsTens;
        private readonly IInstance digitsTenths;
        private readonly IInstance digitsUnits;
        private string last;

        /// <summary>
        /// Children that have a mesh renderer get the material and are not searched further.
        /// Children without one are searched recursively through the Transform overload.
        /// </summary>
        private static void AssignMaterialToChildren(IInstance parent, IMaterialis materialis)
        {
            for (int i = 0; i < parent.GameObject.transform.childCount; i++)
            {
                Transform child = parent.GameObject.transform.GetChild(i);
                if (child.GetComponent<MeshRenderer>())
                {
                    child.GetComponent<MeshRenderer>().material = materialis.Material;
                }
                else
                {
                    AssignMaterialToChildren(child, materialis);
                }
            }
        }

        private static void AssignMaterialToChildren(Transform parent, IMaterialis materialis)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                Transform child = parent.GetChild(i);
                if (child.GetComponent<MeshRenderer>())
                {
                    child.GetComponent<MeshRenderer>().material = materialis.Material;
                }
                else
                {
                    AssignMaterialToChildren(child, materialis);
                }
            }
        }

        public TimeDisplay(IInstance instance)
        {
            digitsTens = instance.FindChild("tens");
            digitsTenths = instance.FindChild("tenths");
            digitsUnits = instance.FindChild("units");
            digitsMaterialis = new Materialis(ShaderName.AlphaSelfIllum, GlassTableTexture.Digits).Retain();
            AssignMaterialToChildren(instance, digitsMaterialis);
            // Shows "0.0" and stores it as last, so a later identical value is skipped.
            SetValue(0);
        }

        /// <summary>
        /// Waits one frame, then adds 300 and passes the result through Cap with time, and repeats
        /// while i is below time. From 5000 to 5900 it shows 5300, 5600 and 5900. The body always
        /// runs at least once.
        /// </summary>
        public IEnumerator AddTime(int start, int time)
        {
            int i = start;

            do
            {
                yield return new WaitForEndOfFrame();
                i = (i+ 300).Cap(time);
                SetValue(i);
            } while (i < time);
        }

        public void Dispose()
        {
            digitsMaterialis.ReleaseIfNotNull();
        }

        [PublicAPI]
        public void SetValue(int remaining)
        {
            var q = remaining / 1000f;
            // The en-GB culture fixes '.' as the decimal separator, which the Split('.') below
            // depends on. For example, 12345 becomes "12.3" and 5400 becomes "5.4".
            string remainingStr = q.ToString("F1", new CultureInfo("en-GB"));

            // Returns early when the formatted text matches what was last shown, so children are
            // only toggled when a displayed digit changes.
            if (remainingStr == last)
            {
                return;
            }

            last = remainingStr;
            var values = remainingStr.Split('.');

            var left = values[0];
            var right = values[1];

            // A two-digit whole part fills tens and units, so "12.3" gives 1 and 2. A one-digit
            // whole part puts 0 in tens, so "5.4" gives 0 and 5.
            if (left.Length > 1)
            {
                DeactivateChildren(left[0], digitsTens);
                DeactivateChildren(left[1], digitsUnits);
            }
            else
            {
                DeactivateChildren('0', digitsTens);
                DeactivateChildren(left[0], digitsUnits);
            }

            DeactivateChildren(right[0], digitsTenths);
        }

        /// <summary>
        /// Parses the digit character, activates the child at that index and deactivates every
        /// other child, so the child order must match the digit values.
        /// </summary>
        private void DeactivateChildren(Char charDigit, IHaveGameObject container)
        {
            var value = Int32.Parse(charDigit.ToString());
            for (int i = 0; i < container.GameObject.transform.childCount; i++)
            {
                Transform child = container.GameObject.transform.GetChild(i);
                if (value == i)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
    }
}
