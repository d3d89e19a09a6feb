/*
 * Contracts for mapping positions, holding a settable Transform, and decorating game objects with
 * disposable decorators.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IPositionTransformer
	{
		Vector3 Transform( Vector3 position );
	}

	public interface ITransformHolder
	{
		Transform Transform { get; set; }
	}

	public interface IGameObjectDecorator : IDisposable
	{
		void Decorate( IGameObject gameObject );
	}
}
