/*
 * Service contracts for effect settings, value tweening, activation state, an embedded web view,
 * and sound playback by integer id.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IEffectSettings : IDisposable
	{
		void SetLayer( int layer );

		void SetAlpha( float alpha );

		void SetScale( float scale );

		void SetSpeed( float speed );

		void SetDelay( float delay );

		void SetDuration( float duration );
	}

	public interface ITweener : IDisposable
	{
		/// <summary>
		/// Takes start and end values, a duration and an optional delay; values are reported
		/// through onUpdate and completion through the optional onComplete.
		/// </summary>
		void Tween( float from, float to, float duration, Action<float> onUpdate, Action onComplete = null, float delay = 0f );

		void Stop();
	}

	public interface IActivatable
	{
		bool IsActive { get; }

		bool IsPaused { get; }

		void Activate();

		void Deactivate();
	}

	public interface IWebView : IDisposable
	{
		event Action<string> Loaded;

		event Action<string> Failed;

		void Show();

		void Hide();

		void Open( string url, string title, int width, int height, bool fullScreen );

		void Close( float delay = 0f );

		void Execute( string script );
	}

	public interface ISoundPlayer : IDisposable
	{
		void StopAll();

		/// <summary>
		/// A null volume leaves the volume to the implementation.
		/// </summary>
		void Play( int soundId, float? volume = null );

		void Stop( int soundId );
	}
}
