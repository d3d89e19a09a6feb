/*
 * Wraps a Unity game object with access to its hierarchy, transform, visibility, layer, animation,
 * rigidbody and components. Local and world positions are exposed both as vectors and per axis.
 * Enable, Disable, Hide and Show return the instance so calls can be chained. Destroy, Enable and
 * Disable each take an optional delay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
	public interface IInstance : IDisposable, IHaveGameObject
	{
		IAnimation Animation { get; }
		IList<IInstance> Children { get; }
		bool Enabled { get; set; }
		Layer Layer { get; set; }
		Vector3 LocalPosition { get; set; }
		Quaternion LocalRotation { get; set; }
		string Name { get; set; }
		IInstance Parent { get; set; }
		Vector3 Position { get; set; }
		IRigidBody Rigidbody { get; }
		Quaternion Rotation { get; set; }
		Vector3 LocalScale { get; set; }
		float LocalX { get; set; }
		float LocalY { get; set; }
		float LocalZ { get; set; }
		bool StillExists { get; }
		bool Visible { get; set; }
		float X { get; set; }
		float Y { get; set; }
		float Z { get; set; }
		void AddChild(IInstance child);
		T AddComponent<T>() where T : Component;
		void Destroy(float delay = 0);
		IInstance Disable(float delay = 0);
		IInstance Enable(float delay = 0);
		void ForAllChildren(Action<IInstance> action);
		IInstance Hide();
		void RemoveChild(IInstance child);
		IInstance Show();
	}
}
