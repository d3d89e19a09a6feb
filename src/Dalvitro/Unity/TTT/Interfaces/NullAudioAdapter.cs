/*
 * Audio adapter that always reports that no music is playing.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
	public class NullAudioAdapter : IAudioAdapter
	{
		public bool IsMusicPlaying()
		{
			return false;
		}
	}
}
