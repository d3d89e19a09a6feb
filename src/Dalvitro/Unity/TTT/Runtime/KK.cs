using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Sets single parts of a node's transform: AB to CB its local position, DB to FB its
    /// position, HB to KB its local rotation, LB to NB its local scale and PB to SB its rotation.
    /// </summary>
    public static class KK
    {
        public static ISceneNode AB(ISceneNode node, float x)
        {
            var p = node.LocalPosition;
            node.LocalPosition = new Vector3(x, p.y, p.z);
            return node;
        }

        public static ISceneNode BB(ISceneNode node, float y)
        {
            var p = node.LocalPosition;
            node.LocalPosition = new Vector3(p.x, y, p.z);
            return node;
        }

        public static ISceneNode CB(ISceneNode node, float z)
        {
            var p = node.LocalPosition;
            node.LocalPosition = new Vector3(p.x, p.y, z);
            return node;
        }

        public static ISceneNode DB(ISceneNode node, float x, float y, float z)
        {
            node.Position = new Vector3(x, y, z);
            return node;
        }

        public static ISceneNode EB(ISceneNode node, float x)
        {
            var p = node.Position;
            node.Position = new Vector3(x, p.y, p.z);
            return node;
        }

        public static ISceneNode FB(ISceneNode node, float y)
        {
            var p = node.Position;
            node.Position = new Vector3(p.x, y, p.z);
            return node;
        }

        public static ISceneNode HB(ISceneNode node, float x, float y, float z)
        {
            node.LocalRotation = Quaternion.Euler(x, y, z);
            return node;
        }

        public static ISceneNode IB(ISceneNode node, float x)
        {
            var p = node.LocalRotation.eulerAngles;
            node.LocalRotation = Quaternion.Euler(x, p.y, p.z);
            return node;
        }

        public static ISceneNode JB(ISceneNode node, float y)
        {
            var p = node.LocalRotation.eulerAngles;
            node.LocalRotation = Quaternion.Euler(p.x, y, p.z);
            return node;
        }

        public static ISceneNode KB(ISceneNode node, float z)
        {
            var p = node.LocalRotation.eulerAngles;
            node.LocalRotation = Quaternion.Euler(p.x, p.y, z);
            return node;
        }

        public static ISceneNode LB(ISceneNode node, float x, float y, float z)
        {
            node.LocalScale = new Vector3(x, y, z);
            return node;
        }

        public static ISceneNode MB(ISceneNode node, float x)
        {
            var s = node.LocalScale;
            node.LocalScale = new Vector3(x, s.y, s.z);
            return node;
        }

        public static ISceneNode NB(ISceneNode node, float y)
        {
            var s = node.LocalScale;
            node.LocalScale = new Vector3(s.x, y, s.z);
            return node;
        }

        public static ISceneNode PB(ISceneNode node, float x, float y, float z)
        {
            node.Rotation = Quaternion.Euler(x, y, z);
            return node;
        }

        public static ISceneNode QB(ISceneNode node, float x)
        {
            var p = node.Rotation.eulerAngles;
            node.Rotation = Quaternion.Euler(x, p.y, p.z);
            return node;
        }

        public static ISceneNode RB(ISceneNode node, float y)
        {
            var p = node.Rotation.eulerAngles;
            node.Rotation = Quaternion.Euler(p.x, y, p.z);
            return node;
        }

        public static ISceneNode SB(ISceneNode node, float z)
        {
            var p = node.Rotation.eulerAngles;
            node.Rotation = Quaternion.Euler(p.x, p.y, z);
            return node;
        }
    }
}
