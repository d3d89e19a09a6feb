/*
 * Wraps a UnityEngine.Material created from a shader and keeps one grabbed reference per texture,
 * keyed by property name. Its own references are counted through a Barriered. When the Barriered
 * releases, Dispose runs: it releases every held texture, clears the table and destroys the Unity
 * material. IsDisposed is true after either path.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class Material : IMaterial, IDisposable, IReferenceCounted<IMaterial>
	{
		/// <summary>
		/// The release callback is OnMaterialDispose, so the scheduled check, or the
		/// ReleaseReference that brings the count to zero, disposes this material.
		/// </summary>
		readonly Barriered<UnityEngine.Material> _Disposable;
		private readonly Dictionary<string, ITexture> _Textures;

		private bool _IsDisposed;
		private UnityEngine.Material _Material;

		public Material( Shader shader, string name = null )
		{
			_Textures = new Dictionary<string, ITexture>();
			this._Material = new UnityEngine.Material( shader );

			// A null or empty name keeps Unity's default material name.
			if ( !Strings.IsNullOrEmpty( name ) )
			{
				this._Material.name = name;
			}

			this._Disposable = new Barriered<UnityEngine.Material>( this._Material, OnMaterialDispose );
		}

		public Material( Shader shader, ITexture texture, string name = null )
			: this( shader, name )
		{
			SetMainTexture( texture );
		}

		public bool IsDisposed
		{
			get { return this._IsDisposed || this._Disposable.IsReleased; }
		}

		public bool IsValid
		{
			get { return !IsDisposed; }
		}

		public Vector2 MainTextureOffset
		{
			get { return this._Material.mainTextureOffset; }
			set { this._Material.mainTextureOffset = value; }
		}

		public UnityEngine.Material Engine
		{
			get { return this._Material; }
			private set { this._Material = value; }
		}

		public IMaterial SetColor( string name, Color color )
		{
			this._Material.SetColor( name, color );
			return this;
		}

		public IMaterial SetFloat( string name, float f )
		{
			this._Material.SetFloat( name, f );
			return this;
		}

		public IMaterial SetMainTexture( ITexture texture )
		{
			return SetTexture( "_MainTex", texture );
		}

		public IMaterial SetTexture( string name, ITexture texture )
		{
			ITexture textureOld;

			// Setting the same texture instance again returns early and keeps its single
			// reference. A different texture releases the old reference before the new one is
			// grabbed, so each property holds exactly one reference.
			if ( this._Textures.TryGetValue( name, out textureOld ) )
			{
				if ( textureOld == texture )
				{
					return this;
				}

				References.Release( textureOld );
				this._Textures[ name ] = texture.GrabReference();
			}
			else
			{
				this._Textures.Add( name, texture.GrabReference() );
			}

			this._Material.SetTexture( name, texture.Engine );

			return this;
		}

		public int RenderQueue
		{
			get { return this._Material.renderQueue; }
			set { this._Material.renderQueue = value; }
		}

		public void Dispose()
		{
			if ( this._IsDisposed )
			{
				return;
			}

			this._IsDisposed = true;

			// Releases the references taken in SetTexture; each texture is then freed by its own
			// counter once that counter reaches zero.
			var __Textures = this._Textures.Values;
			ListUtils.ForEach( __Textures, ReleaseTexture );
			this._Textures.Clear();

			this._Material.mainTexture = null;
			UnityObjects.Destroy( this._Material );
		}

		public void ReleaseReference()
		{
			if ( this._IsDisposed )
			{
				return;
			}

			this._Disposable.DecreaseLockCount();
		}

		public IMaterial GrabReference()
		{
			// After disposal, grabbing is not counted, and ReleaseReference is ignored too, so
			// late callers cannot move the counter.
			if ( this._IsDisposed )
			{
				return this;
			}

			this._Disposable.IncreaseLockCount();
			return this;
		}

		public IMaterial GrabReference( IDisposalScope scope )
		{
			GrabReference();

			// Disposing the scope runs ReleaseReference, which balances this grab.
			scope.Add( ReleaseReference );

			return this;
		}

		private void OnMaterialDispose( UnityEngine.Material instance )
		{
			Dispose();
		}

		private static void ReleaseTexture( ITexture texture )
		{
			References.Release( texture );
		}
	}
}
