/*
 * Material contract. Its setters return the material for chaining, reference counting comes from
 * IReferenceCounted, and Engine exposes the underlying Unity material.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IMaterial : IDisposable, IReferenceCounted<IMaterial>
	{
		Vector2 MainTextureOffset { get; set; }

		UnityEngine.Material Engine { get; }

		int RenderQueue { get; set; }

		IMaterial SetColor( string name, Color color );

		IMaterial SetFloat( string name, float f );

		IMaterial SetMainTexture( ITexture texture );

		IMaterial SetTexture( string name, ITexture texture );
	}
}
