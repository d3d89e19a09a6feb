/*
 * Base class for the human bat positioners: subclasses turn a screen touch point into a bat move
 * by calling GetNewPosition and then MoveBatToConstrainedPosition. The constructor puts the bat at
 * its starting position and installs a zero Z range, so Constraints must be assigned before there
 * is a usable range. Every touch point has the offset field subtracted, and the subclasses set
 * that field.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public abstract class HumanBatPositioner : IHumanBatPositioner
    {
        private IHumanBatConstraints constraints;
        protected readonly IBat bat;
        protected readonly ICamera camera;
        private readonly HumanBatPositionerInputPlane plane;
        /// <summary>
        /// Screen width, read once in the constructor and used for the left and right edge checks.
        /// </summary>
        private readonly float Wscreen;
        protected float Zmax;
        protected float Zmin;
        protected Vector3 offset;

        protected HumanBatPositioner(IBat bat, HumanBatPositionerInputPlane plane)
        {
            this.bat = bat;
            this.plane = plane;
            Constraints = new HumanBatConstraints();
            ((IBat) bat).Position = Dalvitro.Unity.TTT.Models.SetData.Human.Bat.StartingPosition;
            camera = Instances.Common.Camera;

            Wscreen = camera.GetScreenWidth();
        }

        public IHumanBatConstraints Constraints
        {
            get => constraints;
            set
            {
                // Zmin and Zmax are copied here, so subclasses read the range without going
                // through the interface.
                constraints = value;
                Zmax = Constraints.MaxZ;
                Zmin = Constraints.MinZ;
            }
        }

        public virtual float Offset
        {
            set { }
        }

        public abstract void HideBat();
        public abstract void Move(Vector3 hitPoint);
        public abstract void ShowBat();

        public abstract void Start(Vector3 hitPoint);

        public abstract void Stop();

        protected Vector3 GetNewPosition(Vector3 hitPoint)
        {
            // The ray is tested only against the input plane's layer, up to 100 units away. A miss
            // returns the bat's current position, so the bat stays where it is.
            if (!Physics.Raycast(camera.ScreenPointToRay(hitPoint - offset), out var hit, 100f,
                new LayerMask(plane.Layer).Value))
            {
                return bat.Position;
            }

            return hit.point;
        }

        protected void MoveBatToConstrainedPosition(Vector3 newPos)
        {
            var newZ = newPos.z.Collar(Zmin, Zmax);
            var newSP = camera.WorldToScreenPoint(new Vector3(newPos.x, newPos.y, newZ));
            // If the position would be off screen, x is replaced by the world x of the screen edge
            // at the same screen height and depth, which keeps the bat visible.
            if (newSP.x < 0)
            {
                var x = camera.ScreenToWorldPoint(new Vector3(0, newSP.y, newSP.z)).x;
                newPos = newPos.SetX(x);
            }
            else if (newSP.x > Wscreen)
            {
                var x = camera.ScreenToWorldPoint(new Vector3(Wscreen, newSP.y, newSP.z)).x;
                newPos = newPos.SetX(x);
            }

            // Only x and the Collar-bounded z are passed on; the hit point's Y is not applied
            // here.
            bat.MoveTo(newPos.x, newZ);
        }
    }
}
