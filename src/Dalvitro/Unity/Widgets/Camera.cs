/*
 * Wraps a Unity Camera on a GameObject as an ICamera. It exposes depth, clip planes, field of
 * view, coordinate conversions, and a PreCull event relayed from a CameraEventsBehaviour on the
 * same object. Fading is handed to a CameraFader, made anew for each FadeTo call and kept so
 * RemoveFade can undo it.
 */
using System;
using Dalvitro.Unity.Behaviours;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    using UCamera = UnityEngine.Camera;

    public class Camera : Instance, ICamera
    {
        private readonly UCamera camera;
        private readonly CameraEventsBehaviour eventsBehaviour;
        private CameraFader fader;

        /// <summary>
        /// Reuses the Camera and CameraEventsBehaviour already on the object and adds each one only
        /// when it is missing, so wrapping the same object twice adds no duplicates.
        /// </summary>
        public Camera(GameObject gameObject)
            : base(gameObject)
        {
            camera = gameObject.GetComponent<UCamera>();
            if(camera == null) camera = gameObject.AddComponent<UCamera>();
            eventsBehaviour = gameObject.GetComponent<CameraEventsBehaviour>();
            if(eventsBehaviour == null) eventsBehaviour = gameObject.AddComponent<CameraEventsBehaviour>();
        }

        /// <summary>
        /// Implicitly runs Instance's parameterless constructor, then makes a new GameObject with
        /// both components and assigns it itself.
        /// </summary>
        public Camera(string name)
        {
            GameObject = new GameObject(name);
            camera = GameObject.AddComponent<UCamera>();
            eventsBehaviour = GameObject.AddComponent<CameraEventsBehaviour>();
        }

        /// <summary>
        /// Handlers are attached to the behaviour, so they live on the component, not on this
        /// wrapper.
        /// </summary>
        public event Action PreCull { add { eventsBehaviour.PreCull += value; } remove { eventsBehaviour.PreCull -= value; } }

        public float Depth { get { return camera.depth; } set { camera.depth = value; } }
        public float FarClipPlane { get { return camera.farClipPlane; } set { camera.farClipPlane = value; } }
        public float FieldOfView { get { return camera.fieldOfView; } set { camera.fieldOfView = value; } }
        public float NearClipPlane { get { return camera.nearClipPlane; } set { camera.nearClipPlane = value; } }

        public void FadeTo(float delay, float time, float alpha)
        {
            // Replaces any earlier fader; only the latest one is reachable from RemoveFade.
            fader = new CameraFader(this);
            fader.FadeTo(delay, time, alpha);
        }

        /// <summary>
        /// Both screen methods report the whole screen from Screen, not this camera's viewport.
        /// </summary>
        public float GetScreenHeight() { return Screen.height; }
        public float GetScreenWidth() { return Screen.width; }
        public void RemoveFade()
        {
            // Does nothing when no fade was started or it was already removed.
            if(fader == null) return;
            fader.RemoveFade();
            fader = null;
        }
        public Ray ScreenPointToRay(Vector3 position) { return camera.ScreenPointToRay(position); }
        public Vector3 ScreenToWorldPoint(Vector3 vector) { return camera.ScreenToWorldPoint(vector); }
        public Vector3 WorldToScreenPoint(Vector3 vector) { return camera.WorldToScreenPoint(vector); }
    }
}
