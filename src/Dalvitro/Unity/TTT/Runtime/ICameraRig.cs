/*
 * Camera rig that follows, unfollows or focuses targets; focus smoothing defaults to 0.1f.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ICameraRig
	{
		void Follow(ICameraTarget target);
		void Unfollow(ICameraTarget target);
		void Reset();
		void Focus(ICameraTarget target, float smoothing = 0.1f);
	}
}
