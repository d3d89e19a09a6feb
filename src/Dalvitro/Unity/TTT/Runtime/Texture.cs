/*
 * Wraps a Unity texture and counts references through a Barriered. On release, the texture is
 * destroyed if isCanBeDestroy is set and unloaded as an asset otherwise, and then onReleased runs
 * if one was given. IsDisposed follows only the barrier.
 */
using System;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class Texture : ITexture, IReferenceCounted<ITexture>
	{
		private readonly bool _IsCanBeDestroy;
		private readonly Action _OnReleased;

		private readonly Barriered<UnityEngine.Texture> _Disposable;

		private UnityEngine.Texture _Texture;

		public Texture( UnityEngine.Texture texture, bool isCanBeDestroy = false, Action onReleased = null )
		{
			this._IsCanBeDestroy = isCanBeDestroy;
			this._OnReleased = onReleased;
			this.Engine = texture;

			this._Disposable = new Barriered<UnityEngine.Texture>( texture, OnTextureDispose );
		}

		public Dimensions Size
		{
			get { return UnityObjects.GetSize( Engine ); }
		}

		public bool IsDisposed
		{
			get { return this._Disposable.IsReleased; }
		}

		public bool IsValid
		{
			get { return !IsDisposed; }
		}

		public UnityEngine.Texture Engine
		{
			get { return this._Texture; }
			private set { this._Texture = value; }
		}

		public void ReleaseReference()
		{
			this._Disposable.DecreaseLockCount();
		}

		/// <summary>
		/// Unlike Material, there is no disposed guard: after release the count still changes, but
		/// the barrier never fires again.
		/// </summary>
		public ITexture GrabReference()
		{
			this._Disposable.IncreaseLockCount();
			return this;
		}

		private void OnTextureDispose( UnityEngine.Texture texture )
		{
			if ( this._IsCanBeDestroy )
			{
				Object.Destroy( texture );
			}
			else
			{
				// Resources.UnloadAsset applies to loaded assets, while Object.Destroy is used for
				// textures created at runtime.
				UnityEngine.Resources.UnloadAsset( texture );
			}

			Call.CallIfNotNull( _OnReleased );
		}
	}
}
