/*
 * Builds six invisible trigger boxes around a room. CreateTrigger makes each box from a cube
 * primitive with its renderer turned off and its BoxCollider set as a trigger. BB then sizes and
 * places the boxes from the room's FB width, EB depth and DB height.
 */
using Dalvitro.Unity.TTT.Runtime;
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.Runtime.Input;
    using Dalvitro.Unity.TTT.DTO;
    using Lanrimex.Unity.Core.Runtime;
    using UnityEngine;
    using Dalvitro.Unity.Runtime.Rendering;

    public sealed class IND
    {
        private static GameObject CreateTrigger(GameObject parent, string name)
        {
            GameObject trigger = GameObject.CreatePrimitive(PrimitiveType.Cube);
            trigger.transform.parent = parent.transform;
            trigger.name = name;
            trigger.layer = WJ.EB(BNC.IB);
            trigger.GetComponent<Renderer>().enabled = false;
            trigger.GetComponent<BoxCollider>().isTrigger = true;
            return trigger;
        }
        public static void BB(QD scene, URB room)
        {
            GameObject bounds = new GameObject("Bounds");
            bounds.transform.parent = scene.LL.transform;
            GameObject ceiling = CreateTrigger(bounds, "Ceiling");
            GameObject floor = CreateTrigger(bounds, "Floor");
            GameObject north = CreateTrigger(bounds, "BoundsN");
            GameObject east = CreateTrigger(bounds, "BoundsE");
            GameObject south = CreateTrigger(bounds, "BoundsS");
            GameObject west = CreateTrigger(bounds, "BoundsW");
            float width = room.FB;
            float depth = room.EB;
            float height = room.DB;
            // Positions are world-space values set after parenting. Each slab is 2 units thick and
            // centred 1 unit outside its face, so its inner face lies on the room boundary. It
            // also extends 2 units past the room on each other side, so neighbouring slabs
            // overlap. For width 10, depth 8 and height 3, the ceiling sits at y 4 with scale 14 x
            // 2 x 12, spanning y 3 to 5.
            ceiling.transform.position = new Vector3(0, height + 1f, 0);
            ceiling.transform.localScale = new Vector3(width + 4f, 2, depth + 4f);
            // The floor is centred at y -0.97, so its 2-unit slab spans y -1.97 to 0.03 and
            // reaches slightly above zero.
            floor.transform.position = new Vector3(0, -0.97f, 0);
            floor.transform.localScale = new Vector3(width + 4f, 2, depth + 4f);
            north.transform.position = new Vector3(0, height / 2, depth / 2 + 1f);
            north.transform.localScale = new Vector3(width + 4f, height + 4f, 2);
            east.transform.position = new Vector3(width / 2 + 1f, height / 2, 0);
            east.transform.localScale = new Vector3(2, height + 4f, depth + 4f);
            south.transform.position = new Vector3(0, height / 2, -depth / 2 - 1f);
            south.transform.localScale = new Vector3(width + 4f, height + 4f, 2);
            west.transform.position = new Vector3(-width / 2 - 1f, height / 2, 0);
            west.transform.localScale = new Vector3(2, height + 4f, depth + 4f);
        }
    }
}
