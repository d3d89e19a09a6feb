using Dalvitro.Unity.Ui.Orthographic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An orthographic camera for one layer, laid out in screen units; a GuiCamera seen as a
    /// scene node.
    /// </summary>
    public sealed class GuiCameraNode : SceneNode
    {
        private readonly GuiCamera camera;

        public GuiCameraNode(string name, int depth, NodeLayer layer, ISceneNode parent = null)
        {
            camera = new GuiCamera(name, depth, new Layer(layer));
            GameObject = camera.GameObject;
            Parent = parent;
        }

        public GuiCameraNode(GuiCamera camera)
        {
            this.camera = camera;
            GameObject = camera.GameObject;
        }

        public float FarClipPlane
        {
            get { return camera.FarClipPlane; }
        }

        public Rect ViewPort
        {
            get { return camera.ViewPort; }
        }
    }
}
