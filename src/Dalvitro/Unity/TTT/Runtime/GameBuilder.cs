/*
 * Builds six invisible trigger slabs on the wall layer that box in a play volume of the room's
 * width, depth and height. CreateBoundsForGame adds a new "Bounds" object under the model and
 * creates the six slabs under it with CreateBoundsForWall, which only makes and configures one
 * slab. It then sizes and places each slab from the room dimensions. Each slab is 2 units thick
 * and reaches 2 units past the room on each side, so neighbouring slabs overlap at edges and
 * corners.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GameBuilder
    {
        #region Bounds
        private static GameObject CreateBoundsForWall(
            GameObject particularList, 
            string name)
        {
            var bound = GameObject.CreatePrimitive(PrimitiveType.Cube);
            bound.transform.parent = particularList.transform;
            bound.name = name;
            bound.layer = TTTLayers.Layer(TTTLayerGroups.WALL);
            // The renderer is turned off but the collider stays as a trigger, so the slab is never
            // seen and reports overlaps without blocking movement.
            bound.GetComponent<Renderer>().enabled = false;
            bound.GetComponent<BoxCollider>().isTrigger = true;

            return bound;
        }

        public static void CreateBoundsForGame(
            ModelLayer wp,
            TTTGameOutlets roomTypeData)
        {
            var colliderHolder = new GameObject("Bounds");
            colliderHolder.transform.parent = wp.Model.transform;

            var ceiling = CreateBoundsForWall(colliderHolder, "Ceiling");
            var floor = CreateBoundsForWall(colliderHolder, "Floor");
            var wallN = CreateBoundsForWall(colliderHolder, "BoundsN");
            var wallE = CreateBoundsForWall(colliderHolder, "BoundsE");
            var wallS = CreateBoundsForWall(colliderHolder, "BoundsS");
            var wallW = CreateBoundsForWall(colliderHolder, "BoundsW");

            var width = roomTypeData.Width;
            var depth = roomTypeData.Depth;
            var height = roomTypeData.Height;

            // Positions are set in world space, so the box is centred on the world origin wherever
            // the model sits. At unit parent scale, with width 10, depth 8 and height 4, the
            // ceiling is centred at y 5 and spans y 4 to 6, so its underside lies at the room's
            // height.
            ceiling.transform.position = new Vector3(0, height + 1, 0);
            ceiling.transform.localScale = new Vector3(width + 4, 2, depth + 4);

            // Centred at -0.97 with height 2, the floor's top face sits at y 0.03, just above the
            // ground plane.
            floor.transform.position = new Vector3(0, -0.97f, 0);
            floor.transform.localScale = new Vector3(width + 4, 2, depth + 4);

            // Each wall is centred one unit beyond the room's half-extent. With depth 8 the north
            // slab is centred at z 5 and spans z 4 to 6, so its inner face lies on z 4.
            wallN.transform.position = new Vector3(0, height / 2, (depth / 2) + 1);
            wallN.transform.localScale = new Vector3(width + 4, height + 4, 2);

            wallE.transform.position = new Vector3((width / 2) + 1, height / 2, 0);
            wallE.transform.localScale = new Vector3(2, height + 4, depth + 4);

            wallS.transform.position = new Vector3(0, height / 2, -(depth / 2) - 1);
            wallS.transform.localScale = new Vector3(width + 4, height + 4, 2);

            wallW.transform.position = new Vector3(-(width / 2) - 1, height / 2, 0);
            wallW.transform.localScale = new Vector3(2, height + 4, depth + 4);
        }
        #endregion
    }
}
