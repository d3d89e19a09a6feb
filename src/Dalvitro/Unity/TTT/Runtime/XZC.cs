/*
 * Places a game object from a 3D position. Inside the accepted box it is moved to the position's x
 * and z. Its scale and the x/z stretch are derived from the height above its FM value. Outside the
 * box it is only switched through KM(0). BB defines the box and is virtual, so subclasses can
 * change it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    using global::Lanrimex.Unity.Core;

    public class XZC : WZC
    {
        #region Constructors and Destructors

        public XZC()
        {
        }

        #endregion

        #region Public Methods and Operators

        public void AB(Vector3 pos, QD game)
        {
            float x = pos.x;
            float y = pos.y;
            float z = pos.z;

            // Out of range, the object gets KM(0) and keeps its previous placement.
            if (!this.BB(x, y, z))
            {
                game.KM(0f);
                return;
            }

            game.LM(0f);

            game.EM = x;
            game.GM = z;

            // dist is the height of pos above the object's FM.
            float dist = y - game.FM;
            // The shrink factor is (3 − dist)/3, bounded by GK.EB with 0.1 and 0.8; dist 1.5 gives
            // 0.5, and dist 0.6 gives 0.8 before bounding.
            float scale = GK.EB(0.33333334f * (3f - dist), 0.1f, 0.8f);
            // Stretch is 1 + dist/2.5 within GK.EB's 1 and 2; dist 1.5 gives 1.6.
            float alpha = GK.EB(1f + (dist / 2.5f), 1f, 2f);

            ZJ.VB(game, scale, false);
            // Only x and z take the stretch; y keeps the scale left by ZJ.VB.
            game.YL = new Vector3(alpha, game.YL.y, alpha);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Accepts |x| ≤ 2.5, y strictly above 2.488 and |z| ≤ 4.496.
        /// </summary>
        protected virtual bool BB(float x, float y, float z)
        {
            return GK.AB(x) <= 2.5f
                && y > 2.488f
                && GK.AB(z) <= 4.496f;
        }

        #endregion
    }
}
