/*
 * Starts looping ping-pong tweens on a scene node: a rotation when spin is given and a move when
 * either amount is given, both easeInOutQuad over the same duration. The tweens are started by
 * name so Dispose can stop them by name, and JB and KB pause and resume the node's animation.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ICC : GCC, System.IDisposable
    {
        public ICC(float duration, float? amountX = null, float? amountY = null, float? spin = null, UnityEngine.Space space = UnityEngine.Space.Self)
        {
            _duration = duration;
            _amountX = amountX;
            _amountY = amountY;
            _spin = spin;
            _space = space;
        }

        public void IB(ISceneNode target)
        {
            // The rotation always uses Space.Self; only the move tween follows the space passed to
            // the constructor.
            if (_spin is not null)
                _target = SceneNodeTweens.RotateAdd(target, null, _duration, "HouseAnimationA", global::iTween.EaseType.easeInOutQuad, global::iTween.LoopType.pingPong, UnityEngine.Space.Self, null, _spin);

            if (_amountX is not null || _amountY is not null)
                _target = SceneNodeTweens.MoveBy(target, null, global::iTween.EaseType.easeInOutQuad, global::iTween.LoopType.pingPong, "HouseAnimationB", _space, _duration, _amountX, null, _amountY);
        }

        public void Dispose()
        {
            // Nothing to stop when no tween was started or the node no longer exists.
            if (_target is null || !_target.StillExists)
                return;

            SceneNodeTweens.StopByName(_target, "HouseAnimationA");
            SceneNodeTweens.StopByName(_target, "HouseAnimationB");
        }

        public void JB()
            => SceneNodeTweens.PauseAnimation(_target, false);

        public void KB()
            => SceneNodeTweens.ResumeAnimation(_target, false);

        private readonly float? _spin;
        private readonly float _duration;
        private readonly UnityEngine.Space _space;
        private readonly float? _amountX;
        private readonly float? _amountY;
        private ISceneNode _target;
    }
}
