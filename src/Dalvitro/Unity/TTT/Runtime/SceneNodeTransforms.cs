/*
 * Static helpers that replace one or more parts of a scene node's transform and return the same
 * node, so calls can chain. Single-axis setters read the current value, change one component and
 * write the whole value back through the node's property. The rotation setters work on Euler
 * angles: they read eulerAngles, swap one angle and rebuild the rotation with Quaternion.Euler.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Sets single parts of a node's transform: its local position, position, local rotation,
    /// local scale and rotation.
    /// </summary>
    public static class SceneNodeTransforms
    {
        public static ISceneNode SetLocalPositionX(ISceneNode node, float x)
        {
            // Reads and writes through the node's LocalPosition property, so a node that overrides
            // it sees both steps.
            var p = node.LocalPosition;
            node.LocalPosition = new Vector3(x, p.y, p.z);
            return node;
        }

        public static ISceneNode SetLocalPositionY(ISceneNode node, float y)
        {
            var p = node.LocalPosition;
            node.LocalPosition = new Vector3(p.x, y, p.z);
            return node;
        }

        public static ISceneNode SetLocalPositionZ(ISceneNode node, float z)
        {
            var p = node.LocalPosition;
            node.LocalPosition = new Vector3(p.x, p.y, z);
            return node;
        }

        public static ISceneNode SetPosition(ISceneNode node, float x, float y, float z)
        {
            // Sets world position, while the SetLocalPosition helpers set the position relative to
            // the parent.
            node.Position = new Vector3(x, y, z);
            return node;
        }

        public static ISceneNode SetPositionX(ISceneNode node, float x)
        {
            var p = node.Position;
            node.Position = new Vector3(x, p.y, p.z);
            return node;
        }

        public static ISceneNode SetPositionY(ISceneNode node, float y)
        {
            var p = node.Position;
            node.Position = new Vector3(p.x, y, p.z);
            return node;
        }

        public static ISceneNode SetLocalRotation(ISceneNode node, float x, float y, float z)
        {
            // Angles are in degrees, and Quaternion.Euler applies them around Z, then X, then Y.
            node.LocalRotation = Quaternion.Euler(x, y, z);
            return node;
        }

        public static ISceneNode SetLocalRotationX(ISceneNode node, float x)
        {
            // eulerAngles come back in the range 0 to 360, and one rotation can have more than one
            // Euler form. The untouched angles may therefore read differently from the values that
            // set them: Euler(-10, 0, 0) reads back with x as 350.
            var p = node.LocalRotation.eulerAngles;
            node.LocalRotation = Quaternion.Euler(x, p.y, p.z);
            return node;
        }

        public static ISceneNode SetLocalRotationY(ISceneNode node, float y)
        {
            var p = node.LocalRotation.eulerAngles;
            node.LocalRotation = Quaternion.Euler(p.x, y, p.z);
            return node;
        }

        public static ISceneNode SetLocalRotationZ(ISceneNode node, float z)
        {
            var p = node.LocalRotation.eulerAngles;
            node.LocalRotation = Quaternion.Euler(p.x, p.y, z);
            return node;
        }

        public static ISceneNode SetLocalScale(ISceneNode node, float x, float y, float z)
        {
            node.LocalScale = new Vector3(x, y, z);
            return node;
        }

        public static ISceneNode SetLocalScaleX(ISceneNode node, float x)
        {
            // Only X changes; Y and Z keep their current local scale.
            var s = node.LocalScale;
            node.LocalScale = new Vector3(x, s.y, s.z);
            return node;
        }

        public static ISceneNode SetLocalScaleY(ISceneNode node, float y)
        {
            var s = node.LocalScale;
            node.LocalScale = new Vector3(s.x, y, s.z);
            return node;
        }

        public static ISceneNode SetRotation(ISceneNode node, float x, float y, float z)
        {
            // Sets world rotation. For a node with a rotated parent, this differs from
            // SetLocalRotation with the same angles.
            node.Rotation = Quaternion.Euler(x, y, z);
            return node;
        }

        public static ISceneNode SetRotationX(ISceneNode node, float x)
        {
            // Starts from the world rotation's Euler form, which for a child differs from its
            // local one.
            var p = node.Rotation.eulerAngles;
            node.Rotation = Quaternion.Euler(x, p.y, p.z);
            return node;
        }

        public static ISceneNode SetRotationY(ISceneNode node, float y)
        {
            var p = node.Rotation.eulerAngles;
            node.Rotation = Quaternion.Euler(p.x, y, p.z);
            return node;
        }

        public static ISceneNode SetRotationZ(ISceneNode node, float z)
        {
            var p = node.Rotation.eulerAngles;
            node.Rotation = Quaternion.Euler(p.x, p.y, z);
            return node;
        }
    }
}
