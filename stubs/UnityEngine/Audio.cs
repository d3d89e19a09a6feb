// Stand-in for the Unity engine: plain holders for what plays sound; nothing is heard.
namespace UnityEngine
{
	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	public sealed class AudioClip : Object
	{
		private AudioClip() { }

		/// <summary>
		/// Always 0, unlike Unity's clip length in seconds, so a source that does not loop stops
		/// playing at once.
		/// </summary>
		public float length { get { return 0f; } }
	}

	public sealed class AudioListener : Behaviour { }

	public sealed class AudioSource : Behaviour
	{
		private float startedAt = -1f;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public float dopplerLevel { get; set; } = 1f;
		public AudioRolloffMode rolloffMode { get; set; }

		public bool isPlaying
		{
			get { return startedAt >= 0f && clip != null && (loop || Time.time - startedAt < clip.length / Mathf.Max(Mathf.Abs(pitch), 0.01f)); }
		}

		public void Play() { startedAt = Time.time; }
		public void Stop() { startedAt = -1f; }
	}
}
