/*
 * Fades a material's colour according to a value read from a target each time a shared event
 * fires. DB subscribes UpdateColor and applies it once at once, while EB and Dispose unsubscribe
 * it. Every update starts from the colour the material had at construction, so repeated updates do
 * not build on each other.
 */
using System;
using Dalvitro.Unity.Bundles;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime {

    public sealed class IJB
    :
        IDisposable
    {



        private readonly QD
            target;

        private readonly Material
            material;

        /// <summary>
        /// Only assigned in the constructor; every update works from this colour rather than from
        /// the material's current one.
        /// </summary>
        private Color
            baseColor;



        public IJB(
            Material material,
            QD target
        )
        {

            this.material
                = material;

            this.target
                = target;

            // Defaulted to the color the material was authored with.
            this.baseColor
            =
                material.color;
        }





        public void
            Dispose()
        {

            BD
                .AD
                .JC
                -= this.UpdateColor;
        }





        /// <summary>
        /// Each call adds the handler again, so calling DB twice needs two EB calls to remove it
        /// fully.
        /// </summary>
        public void
            DB
        ()
        {

            BD
                .AD
                .JC
                += this.UpdateColor;

            this.UpdateColor();
        }





        public void
            EB
        ()
        {

            BD
                .AD
                .JC
                -= this.UpdateColor;
        }


        private void
            UpdateColor
        ()
        {

            // With no target, or CM false, the material keeps whatever colour it was last given.
            if ((object) this.target == null
                ||
                this.target.CM
                    == false)
            {
                return;
            }


            // AM − 0.309f is a Single, so the division by 4 is float division. AM = 2.309 passes 2
            // / 4 = 0.5 to GK.EB with bounds 0 and 1, and alpha is 1 minus the result.
            Single alpha
                = 1
                - GK
                    .EB(
                        (this.target.AM
                            - 0.309f)
                            / 4,
                        0f,
                        1f
                    );


            this.material
            .color
                = XJ
                    .AB(
                        this.baseColor,
                        alpha
                    );
        }
    }
}
