/*
 * Core contract around a UnityEngine.GameObject. It covers world and local transform values,
 * hierarchy, visibility, activity, layer, physics and animation, and handles lifetime through both
 * IDisposable and Destroy. The prefab, sprite and camera contracts build on it. Prefab in this
 * namespace shows how Instantiate picks world or local placement.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IHasGameObject
	{
		UnityEngine.GameObject GameObject { get; }
	}

	public interface IGameObject : IDisposable, IHasGameObject
	{
		IAnimation Animation { get; }

		IList<IGameObject> Children { get; }

		bool IsActive { get; set; }

		ILayer Layer { get; set; }

		Vector3 LocalPosition { get; set; }

		Quaternion LocalRotation { get; set; }

		string Name { get; set; }

		IGameObject Parent { get; set; }

		Vector3 Position { get; set; }

		IRigidbody Rigidbody { get; }

		Quaternion Rotation { get; set; }

		Vector3 Scale { get; set; }

		float X { get; set; }

		float Y { get; set; }

		float Z { get; set; }

		bool IsDisposed { get; }

		bool IsVisible { get; set; }

		float LocalX { get; set; }

		float LocalY { get; set; }

		float LocalZ { get; set; }

		void AddChild( IGameObject child );

		A GetComponent<A>() where A : Component;

		void Destroy( float delay = 0f );

		/// <summary>
		/// Show and Hide take an optional duration and return the object, so calls can be chained.
		/// </summary>
		IGameObject Show( float duration = 0f );

		IGameObject Hide( float duration = 0f );

		void ForEachChild( Action<IGameObject> action );

		IGameObject Clone();

		void RemoveChild( IGameObject child );

		IGameObject Detach();
	}

	public interface IPrefab
	{
		/// <summary>
		/// Prefab.Instantiate treats position and rotation as local when a parent is given and as
		/// world values otherwise. Position falls back to the origin.
		/// </summary>
		IGameObject Instantiate( Vector3? position = null, Quaternion? rotation = null, float? lifeTime = null, ILayer layer = null, string name = null, IGameObject parent = null, Vector3? scale = null, bool instantiateComponent = false );
	}

	public interface ISprite : IGameObject, IDisposable, IHasGameObject
	{
		Dimensions Size { get; }

		float Alpha { get; set; }
	}

	public interface IMeshSprite : ISprite, IGameObject, IDisposable, IHasGameObject
	{
		Vector2[] GetUVs();

		Vector3[] GetVertices();
	}

	public interface ICamera : IGameObject, IDisposable, IHasGameObject
	{
		event Action Changed;

		float FieldOfView { get; set; }

		float OrthographicSize { get; set; }

		float NearClipPlane { get; set; }

		float FarClipPlane { get; set; }

		void Move( float x, float y, float z );

		float GetWidth();

		float GetHeight();

		void Refresh();

		Ray ScreenPointToRay( Vector3 screenPoint );

		Vector3 ScreenToWorldPoint( Vector3 screenPoint );

		Vector3 WorldToScreenPoint( Vector3 worldPoint );
	}
}
