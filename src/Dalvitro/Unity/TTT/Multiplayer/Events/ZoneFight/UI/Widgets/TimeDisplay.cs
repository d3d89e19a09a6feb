/*
 * Two-digit seconds readout on a lit panel. Each digit slot holds ten child meshes indexed by the
 * digit they show, and showing a number turns on one child per slot. SetValue takes milliseconds,
 * rounds them to whole seconds, and redraws only when the text changes. AddTime animates the value
 * upward frame by frame. The panel's flash behaviour is handed to a PanelFlasher that shares the
 * digit material.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets
{
    public class TimeDisplay : IDisposable
    {
        private readonly IInstance[] digitsLeft;
        private readonly IMaterialis digitsMaterialis;
        private readonly IInstance[] digitsRight;

        /// <summary>
        /// The last text drawn. It skips redraws while the rounded seconds stay the same.
        /// </summary>
        private string last;

        public TimeDisplay ( IInstance koDigits, IInstance koPanel, IInstance koPanelLit )
        {
            this.digitsMaterialis =
                new Materialis ( Shaders.AlphaSelfIllum, Textures.ZoneFight.Percentage ).Retain();

            // Digit meshes, the panel and the lit panel all share one material.
            this.digitsLeft = AssignMaterialToChildren ( koDigits.FindChild ( "digits_L" ), this.digitsMaterialis );
            this.digitsRight = AssignMaterialToChildren ( koDigits.FindChild ( "digits_R" ), this.digitsMaterialis );
            koPanel.AddMaterial ( this.digitsMaterialis );

            // The digit "1" is offset to sit centred in its slot.
            this.digitsLeft[1].SetLocalPositionX ( 6.SX() );
            this.digitsRight[1].SetLocalPositionX ( -6.SX() );

            // The lit panel is turned off here. It comes on only through PanelFlasher.
            PanelFlasher = new PanelFlasher ( koPanelLit, this.digitsMaterialis );
            koPanelLit.Disable();

            // Starts at 60000, which shows as 60.
            SetValue ( 60000 );
        }

        public PanelFlasher PanelFlasher { get; private set; }

        [PublicAPI]
        public IEnumerator AddTime ( int start, int time )
        {
            var t = start;

            do
            {
                yield return new WaitForEndOfFrame();
                t = ( t + 300 ).Cap ( time );
                SetValue ( t );
            }
            while ( t < time );
        }

        public void Dispose() { this.digitsMaterialis.ReleaseIfNotNull(); }

        public void SetValue ( int remaining )
        {
            // Converts milliseconds to seconds and rounds. Example: 60000 gives "60", so the left
            // slot shows 6 and the right shows 0.
            var v = remaining/1000f;
            var s = v.ToString ( "N0" );

            if ( s == this.last ) return;
            this.last = s;

            // Only the first two characters are drawn.
            if ( s.Length > 1 )
            {
                DeactivateChildren ( s[0], this.digitsLeft );
                DeactivateChildren ( s[1], this.digitsRight );
                return;
            }

            // A single-digit value gets a leading zero. Example: 9400 gives "9", which shows as 0
            // and 9.
            DeactivateChildren ( '0', this.digitsLeft );
            DeactivateChildren ( s[0], this.digitsRight );
        }

        /// <summary>
        /// Enables only the child whose index equals the digit and disables the other nine.
        /// </summary>
        private void DeactivateChildren ( char charDigit, IInstance[] instances )
        {
            var digit = int.Parse ( charDigit.ToString() );

            for ( var i = 0; i < instances.Length; i++ )
                if ( digit == i ) instances[i].Enable();
                else instances[i].Disable();
        }

        /// <summary>
        /// Always returns ten slots. Child i gets the material and is taken to be the mesh for
        /// digit i, so child order must match the digits.
        /// </summary>
        private static IInstance[] AssignMaterialToChildren ( IHaveGameObject parent, IMaterialis materialis )
        {
            var instances = new IInstance[10];

            for ( var i = 0; i < parent.GameObject.transform.childCount; i++ )
            {
                var child = parent.GameObject.transform.GetChild ( i );
                child.GetComponent<MeshRenderer>().material = materialis.Material;
                instances[i] = new StandardInstance ( child.gameObject );
            }

            return instances;
        }
    }
}
