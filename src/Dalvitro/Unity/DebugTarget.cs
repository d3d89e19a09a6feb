/*
 * Show takes a name, position and optional colour, rotation and scale, but returns a NullInstance
 * whatever they are. CreateInstance builds a named cylinder primitive wrapped in a
 * StandardInstance.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity
{
    public static class DebugTarget
    {
        public static IInstance Show(string name,
                                     Vector3 position,
                                     Color? color = default(Color?),
                                     Vector3? rotation = default(Vector3?),
                                     Vector3? scale = default(Vector3?))
        {
            return new NullInstance();
        }

        private static StandardInstance CreateInstance(string name, Color color)
        {
            var go = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
            var instance = new StandardInstance(go);
            {
                go.name = name;
                // These scale factors squash the cylinder into a thin disc: 0.1 on both horizontal
                // axes, 0.04 vertically.
                instance.LocalScale = new Vector3(0.1f, 0.04f, 0.1f);
                // The self-illuminated shader with a generated single-colour texture gives the
                // disc its colour.
                go.GetComponent<Renderer>().material = new Material(UnityAssets.Shaders.SelfIllum) { mainTexture = TTT.ProceduralAssets.Textures.CreateSingleColour(color) };
            }
            return instance;
        }
    }
}
