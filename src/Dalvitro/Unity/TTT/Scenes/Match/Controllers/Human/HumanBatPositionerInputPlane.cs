/*
 * Creates a horizontal plane at the bat's starting height on the game-input layer, the raycast
 * target that turns screen touches into positions. Removing the MeshRenderer hides the plane while
 * its collider stays.
 */
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Models.SetData;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanBatPositionerInputPlane : Instance
    {
        public HumanBatPositionerInputPlane()
        {
            GameObject = GameObject.CreatePrimitive(PrimitiveType.Plane);
            Layer = Layers.GameInputs;
            Name = "HumanBatPositioner_InputPlane";
            this.SetPositionY(Dalvitro.Unity.TTT.Models.SetData.Human.Bat.StartingPosition.y);
            this.RemoveComponent<MeshRenderer>();
            LocalScale = new Vector3(5, 1, 5);
        }
    }
}
