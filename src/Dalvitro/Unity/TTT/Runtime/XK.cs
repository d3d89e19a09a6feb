using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Flight of a ball under gravity: the velocity that reaches a point in a given time, the
    /// height after a time, the time to reach a point and where the flight meets a height.
    /// </summary>
    public static class XK
    {
        /// <summary>
        /// The height reached after the given time, starting at height y.
        /// </summary>
        public static float DB(Vector3 velocity, float y, float time)
        {
            return y + velocity.y * time + 0.5f * Physics.gravity.y * time * time;
        }

        /// <summary>
        /// The time, in milliseconds, to cover the ground between the two points at the
        /// velocity's ground speed.
        /// </summary>
        public static float GB(Vector3 from, Vector3 to, Vector3 velocity)
        {
            var ground = new Vector2(to.x - from.x, to.z - from.z).magnitude;
            var speed = new Vector2(velocity.x, velocity.z).magnitude;
            return ground / speed * 1000f;
        }

        /// <summary>
        /// Where the flight from (x, y, z) comes down through the given height.
        /// </summary>
        public static Vector3 IB(float x, float y, float z, float height, Vector3 velocity)
        {
            var g = Physics.gravity.y;
            var c = y - height;
            var root = Mathf.Sqrt(velocity.y * velocity.y - 2f * g * c);
            var time = (-velocity.y - root) / g;
            return new Vector3(x + velocity.x * time, height, z + velocity.z * time);
        }

        /// <summary>
        /// The velocity that carries a ball from one point to the other in the given time.
        /// </summary>
        public static Vector3 LB(Vector3 from, Vector3 to, float time)
        {
            return (to - from) / time - 0.5f * time * Physics.gravity;
        }

        public static Vector3 lerp(Vector3 from, Vector3 to, float t)
        {
            return Vector3.Lerp(from, to, t);
        }
    }
}
