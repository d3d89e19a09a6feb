/*
 * Builds the church-hall environment. LC loads the scene, creates floor and wall materials, sets
 * their render queues, attaches them to named scene parts, and calls AM(0) on the underground
 * part. MC forwards float parameters to both materials, and NC and OC swap both shaders between
 * two sets. All three need LC to have run first, since _floor and _walls are set only there.
 */
using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TBD : TYB
    {
        private SM _floor;
		private SM _walls;

        public TBD()
        {
        }

        protected override QD LC()
        {
			QD scene = XQ.UO.OO.DB.BB(
                null,
			    null,
			    null,
                null,
			    "Environment_ChurchHall",
			    null,
			    null,
                false);

            _floor = TC(XQ.EP.LB, XQ.WQ.BQ.WP.EB);
            _walls = TC(XQ.EP.LB, XQ.WQ.BQ.WP.FB);
			// The walls use render queue GAC.EB and the floor GAC.DB, which orders how they draw
			// against each other.
			_walls.VB.renderQueue = GAC.EB;
			_floor.VB.renderQueue = GAC.DB;

            RK.DB(scene, _walls, "WALLS_churchHall");
            RK.DB(scene, _floor, "FLOOR_churchHall");
			RK.HB(scene, "UNDERGROUND_churchHall").AM(0);

            EB = ES.JB.CB();

            return scene;
        }

		/// <summary>
		/// The base runs first, then the same named float is set on both floor and wall materials.
		/// </summary>
		protected override void MC(string name, float value)
		{
			base.MC(name, value);
			
			_floor.VB.SetFloat(name, value);
            _walls.VB.SetFloat(name, value);
		}

		/// <summary>
		/// NC switches the floor to XQ.EP.FB and the walls to NB. OC restores AB and LB.
		/// </summary>
		protected override void NC()
		{
			base.NC();
			
            _floor.VB.shader = XQ.EP.FB;
            _walls.VB.shader = XQ.EP.NB;
		}

        protected override void OC()
        {
			base.OC();
			
			_floor.VB.shader = XQ.EP.AB;
			_walls.VB.shader = XQ.EP.LB;
		}
    }
}
