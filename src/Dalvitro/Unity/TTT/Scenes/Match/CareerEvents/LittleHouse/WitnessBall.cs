/*
 * Attaches a small white self-lit sphere, scaled to 0.12, as a child of the given ball so that it
 * moves with it, on layer Custom1.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.ProceduralAssets;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class WitnessBall : Instance
    {
        private readonly Material material;

        public WitnessBall(IBall ball)
        {
            GameObject = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            material = new Material(UnityAssets.Shaders.SelfIllum)
            {
                mainTexture = Textures.CreateSingleColour(Color.white)
            };
            GameObject.GetComponent<Renderer>().sharedMaterial = material;
            Parent = ball;
            Name = "WitnessBall";
            Layer = UnityLayers.Custom1;
            LocalScale = new Vector3(0.12f, 0.12f, 0.12f);
        }

        protected override void OnDispose()
        {
            // The material was created for this instance alone, so it is destroyed after the base
            // disposal.
            base.OnDispose();
            material.Destroy();
        }
    }
}
