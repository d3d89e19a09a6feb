/*
 * Turns one piece of a path into a light physics body and watches its tilt after it is dropped.
 * The constructor adds a Rigidbody and a box collider. Drop subscribes Monitor to BD.AD.JC and
 * sets WL.CB to false. Past 10 degrees of tilt, Monitor replaces the box collider with a convex
 * mesh collider. Past 20 degrees, it unsubscribes, marks the piece fallen and passes the
 * completion callback on. The _dropped flag limits Reset, Pause, Resume and SetVelocity to the
 * time between Drop and Reset.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AnotherMissSubPath : IDisposable
    {
        private readonly QD _path;

        /// <summary>
        /// Becomes true the first time the tilt passes 10 degrees. Nothing in this class sets it
        /// back, so the collider swap happens at most once per instance.
        /// </summary>
        private bool _moving;

        private Action _onCompleted;

        private bool _dropped;
        private Vector3 _savedVelocity;

        private bool _fallen;

        public AnotherMissSubPath(GameObject go, SM material, Action onCompleted)
        {
            this._onCompleted = onCompleted;
            _path = new MN(go);
            _path.PL = BNC.LB;
            ((PD)_path).LL.renderer.sharedMaterial = material.VB;

            // Angular drag is zero and the mass is 0.05, so the body can spin freely while it tips
            // over.
            Rigidbody rb_ = this._path.IM<Rigidbody>();
            rb_.angularDrag = 0f;
            rb_.mass = 0.05f;

            AddBoxCollider();
            this._path.KM(0f);
        }

        public Vector3 Position { get { return this._path.VL; } }

        public bool HasFallen
        {
            get { return _fallen; }
            private set { _fallen = value; }
        }

        public void Reset()
        {
            // A piece that was never dropped has no Monitor subscription and needs no reset.
            if (!_dropped) return;
            _dropped = false;
            BD.AD.JC -= Monitor;
            this._path.KM(0f);
        }

        public void Dispose()
        {
            BD.AD.JC -= Monitor;
            this._onCompleted = null;
            UJ.AB(this._path);
        }

        public void Drop()
        {
            // The early return stops a second Drop from subscribing Monitor twice.
            if (_dropped) return;
            this._dropped = true;
            BD.AD.JC += Monitor;
            this._path.LM(0f);
            this._path.WL.CB = false;
        }

        public void Pause()
        {
            if (!this._dropped) return;
            BD.AD.JC -= Monitor;
            // The velocity is stored before WL.CB is set to true, so Resume can give the piece its
            // motion back.
            this._savedVelocity = this._path.WL.BB;
            this._path.WL.CB = true;
        }

        public void Resume()
        {
            // Skipped for pieces that were never dropped, so Resume can't subscribe Monitor to a
            // piece that is standing still.
            if (!this._dropped) return;
            BD.AD.JC += Monitor;
            this._path.WL.CB = false;
            this._path.WL.BB = this._savedVelocity;
        }

        public void SetVelocity(Vector3 velocity)
        {
            if (!this._dropped) return;
            this._path.WL.BB = velocity;
        }

        private void AddBoxCollider()
        {
            BoxCollider boxCollider = _path.IM<BoxCollider>();
            boxCollider.center = new Vector3(0f, 0.6207125f, 0f);
            boxCollider.size = new Vector3(0.31f, 1.241425f, 0.31f);
            boxCollider.sharedMaterial = XQ.TO.BB;
        }

        private void AddMeshCollider()
        {
            MeshCollider c = _path.IM<MeshCollider>();
            c.convex = true;
            c.sharedMaterial = XQ.TO.BB;
        }

        private void Monitor()
        {
            Vector3 rotation = _path.XL.eulerAngles;

            // Unity gives Euler angles in the range 0 to 360, so this measures the distance from
            // upright in either direction. For example, 350 becomes 10 and 15 stays 15.
            float rotX = rotation.x < 180f ? rotation.x : 360f - rotation.x;
            float rotZ = rotation.z < 180f ? rotation.z : 360f - rotation.z;
            int rotSafe = 10;
            int rotDropped = 20;

            // On the first tilt past 10 degrees, the box collider is destroyed and a convex mesh
            // collider is added. The method then returns, so the 20-degree check waits for the
            // next call.
            if (!_moving && (rotX > rotSafe || rotZ > rotSafe))
            {
                _moving = true;
                UnityEngine.Object.Destroy(((PD)this._path).LL.GetComponent<Collider>());
                AddMeshCollider();
                return;
            }

            Action od;
            // Monitor is unsubscribed first. The callback is also taken out of the field before
            // HG.BB receives it, so a later pass has nothing left to hand on.
            if (rotX > rotDropped || rotZ > rotDropped)
            {
                BD.AD.JC -= Monitor;
                HasFallen = true;
                od = _onCompleted;
                _onCompleted = null;
                HG.BB(od);
            }
        }
    }
}
