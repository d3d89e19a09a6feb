/*
 * Shows a full-screen vignette overlay and fades its tint. HB builds the overlay once: a
 * nine-vertex mesh stretched to the WNF.OB by WNF.NB area, with a black translucent material. It
 * hands that material to a UND, which tweens its colour. IB passes OnIntensityChanged to BD.AD.WC
 * before fading, while GB and MB pass it to BD.AD.XC, and GB also releases the overlay, mesh and
 * fader. All state is static, so HB has to run before IB, JB, KB, LB, MB or any NU event, since
 * they use what it creates.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class SND
    {
        private static MN                   overlay;
        private static UnityEngine.Mesh     mesh;
        private static YK                   size;
        private static UnityEngine.Texture  texture;
        private static UnityEngine.Material material;
        private static UND                  fader;

        public static void GB()
        {
            BD.AD.XC<NU>( OnIntensityChanged );

            if ( SD.IR( overlay, null ) && overlay.CM )
            {
                UnityEngine.MeshFilter filter =
                    overlay.LL.GetComponent<UnityEngine.MeshFilter>();

                if ( filter != null )
                {
                    UnityEngine.Material shared = filter.renderer.sharedMaterial;
                    UnityEngine.Resources.UnloadAsset( shared.mainTexture );
                    GD.BB( shared );
                }
            }

            UJ.AB( overlay );

            if ( mesh != null ) UnityEngine.Object.Destroy( mesh );

            texture = null;
            UJ.AB( fader );
        }

        public static void HB()
        {
            // A live overlay makes repeat calls return early, so the mesh and material are built
            // only once until GB runs.
            if ( SD.IR( overlay, null ) && overlay.CM ) return;

            texture = XQ.WQ.UB;
            overlay =
                new MN
                (
                    new UnityEngine.GameObject(),
                    "Vignette",
                    BM.FB
                );

            size = new YK( WNF.OB, WNF.NB );
            overlay.YL = new UnityEngine.Vector3( size.DB, size.CB, 0f );

            BuildMesh();

            UnityEngine.Shader shader = XQ.BP.HB;
            material = new UnityEngine.Material( shader );

            float alpha = GN.KB( 0.7f, 1f, 0.7f );
            material.mainTexture = texture;
            material.color      = new UnityEngine.Color( 0f, 0f, 0f, alpha );

            UnityEngine.MeshRenderer meshRenderer =
                overlay.IM<UnityEngine.MeshRenderer>();

            meshRenderer.material = material;

            fader = new UND( material );
        }

        public static void IB( float value )
        {
            BD.AD.WC<NU>( OnIntensityChanged );

            float intensity = ToIntensity( value );
            fader.CB( intensity );
        }

        public static void JB( float value )
        {
            float green = 0f;
            float red = 0f;

            // A positive value sets green and a negative one sets red through GK.UB; zero leaves
            // both at 0. For example, -0.4 gives green 0 and red GK.UB(-0.4).
            if ( value > 0f )
                green = value;
            else
                red = GK.UB( value );

            material.color = XJ.DB( XJ.CB( material.color, green ), red );
        }

        public static void KB( float duration = 0.4f )
        {
            fader.DB( duration );
        }

        public static void LB()
        {
            overlay.LM();
        }

        public static void MB()
        {
            BD.AD.XC<NU>( OnIntensityChanged );

            fader.CB( 0f );
        }

        private static void BuildMesh()
        {
            mesh = overlay.IM<UnityEngine.MeshFilter>().mesh;

            // The vertices form a 3 by 3 grid on the unit square, which the overlay's scale
            // stretches to the screen size.
            mesh.vertices =  new UnityEngine.Vector3[]
            {
                new UnityEngine.Vector3( 0f, 0f ),
                new UnityEngine.Vector3( 0.5f, 0f ),
                new UnityEngine.Vector3( 1f, 0f ),

                new UnityEngine.Vector3( 0f, 0.5f ),
                new UnityEngine.Vector3( 0.5f, 0.5f ),
                new UnityEngine.Vector3( 1f, 0.5f ),

                new UnityEngine.Vector3( 0, 1f ),
                new UnityEngine.Vector3( 0.5f, 1f ),
                new UnityEngine.Vector3( 1f, 1f )
            };

            float low = 0.01f;
            float high = 0.99f;

            // The outer columns and rows share u low and v high, while the middle ones use high
            // and low. This mirrors the texture into four cells that meet at the centre. The 0.01
            // and 0.99 inset keeps samples off the texture edges.
            mesh.uv = new UnityEngine.Vector2[]
            {
                new UnityEngine.Vector2( low, high ),
                new UnityEngine.Vector2( high, high ),
                new UnityEngine.Vector2( low, high ),

                new UnityEngine.Vector2( low, low ),
                new UnityEngine.Vector2( high, low ),
                new UnityEngine.Vector2( low, low ),

                new UnityEngine.Vector2( low, high ),
                new UnityEngine.Vector2( high, high ),
                new UnityEngine.Vector2( low, high )
            };

            // Two triangles per grid cell, eight in all, each given as three vertex indices, pass
            // through JI.VB.
            mesh.triangles =
                JI.VB(
                new int []
                {
                    0, 3, 1, 3, 4, 1, 1, 4,  2, 4,  5,  2,
                    3, 6, 4, 6, 7, 4, 4, 7,  5, 7,  8,  5
                } )
            ;

            mesh.RecalculateNormals();
        }

        /// <summary>
        /// An NU value of zero fades out through the fader; any other value is written straight
        /// into the colour with no tween.
        /// </summary>
        private static void OnIntensityChanged( NU evt )
        {
            if ( GK.MB( evt.AC, 0f ) )
            {
                fader.CB( 0f );
                return;
            }

            float intensity = ToIntensity( evt.AC );
            material.color = XJ.CB( material.color, intensity );
        }

        /// <summary>
        /// Zero maps to 0. Anything else is divided by 30 and passed to GK.WB with 0.1 and 0.3725,
        /// so 6 arrives as 0.2.
        /// </summary>
        private static float ToIntensity( float value )
        {
            if ( GK.MB( value, 0f ) )
                return 0f;

            return GK.WB( value / 30f, 0.1f, 0.3725f );
        }
    }

    /// <summary>
    /// Runs colour tweens on one material through a WM object named _VignetteFader, which is
    /// recreated whenever it is null or its CM is false.
    /// </summary>
    public sealed class UND : IDisposable
    {
        private readonly UnityEngine.Material material;
        private       WM                      fader;

        public UND( UnityEngine.Material target )
        {
            material = target;
        }

        public void CB( float value )
        {
            if ( SD.HR( fader, null ) || !fader.CM )
            {
                fader = new WM( "_VignetteFader" );
            }

            // Stopping running tweens first keeps a new fade from overlapping an earlier one on
            // the same object.
            ZJ.XB( fader, true );

            if ( GK.MB( material.color.g, value ) ) return;

            ZJ.ZB
            (
                fader,
                material.color.g,
                value,
                OnFadeStep,
                null,
                null,
                0.7f,
                null,
                global::iTween.EaseType.linear,
                null
            );
        }

        public void DB( float duration )
        {
            if ( SD.HR( fader, null ) || !fader.CM )
            {
                fader = new WM( "_VignetteFader" );
            }

            ZJ.XB( fader, true );

            float green = material.color.g;
            float red = material.color.r;

            // The tween runs progress from 1 to 0. Each step writes GK.CB(progress, start) into g
            // and r, using the green and red values captured before the tween began.
            ZJ.ZB
            (
                fader,
                1f,
                0f,
                ( target, progress ) =>
                {
                    material.color =
                        XJ.DB(
                            XJ.CB( material.color, GK.CB( progress, green ) ),
                            GK.CB( progress, red )
                        )
                    ;
                },
                null,
                null,
                duration,
                null,
                global::iTween.EaseType.linear,
                null
            );
        }

        public void Dispose()
        {
            UJ.AB( fader );
            fader = null;
        }

        private void OnFadeStep( QD target, float value )
        {
            material.color = XJ.CB( material.color, value );
        }
    }
}
