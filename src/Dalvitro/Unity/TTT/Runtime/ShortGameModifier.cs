/*
 * Runs a short rally of turns. The constructors fix a random turn count and speed bounds, and
 * OnTurnUpdate, called once per turn, hands out a GameInputManager for the opening and middle
 * turns and a finishing handler on the last turn. IsFinished becomes true once the call count
 * reaches the turn count. Handle refuses turns while the opponent is diving or not ready.
 */
using System;
using Dalvitro.Unity;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ShortGameModifier : IRallyModifier
    {
        private readonly float _speed;
        private readonly float _maxSpeed;
        private readonly float _minSpeed;
        private readonly int _chanceCount;
        private readonly float? _pirFactor;

        private int _indexShort;

        public ShortGameModifier(float forwardPir, int min, int max)
        {
            _minSpeed = forwardPir;
            _speed = forwardPir.ClampedLerp(0.3f, 1f);
            // Middle turns draw their speed from 0.3 below _speed up to _speed.
            _maxSpeed = _speed - 0.3f;
            _pirFactor = forwardPir;

            // Unity's integer Random.Range excludes max, so min 3 and max 6 give 3, 4 or 5 turns.
            _chanceCount = UnityEngine.Random.Range(min, max);
        }

        public ShortGameModifier(float forwardPir, float speed , int min, int max,  float pirFactor, float? fromGroundBounceFactor = null)
        {
            _maxSpeed = speed.ClampedLerp(1f, 1f);
            _speed = forwardPir.ClampedLerp(1f, 0f);
            _minSpeed = pirFactor;
            _pirFactor = fromGroundBounceFactor;
            _chanceCount = UnityEngine.Random.Range(min, max);
        }

        public bool IsFinished
        {
            get { return _indexShort >= _chanceCount; }
        }

        public Vector3 Filter(Vector3 currentBallDirection)
        {
            return currentBallDirection.LimitMagnitude(3.4f);
        }

        public bool Handle(PlayerInfo opponent)
        {
            if (opponent.IsDiving)
            {
                return false;
            }
            if (opponent.NotReady)
            {
                return false;
            }
            return true;
        }

        public ITurnHandler OnTurnUpdate(IShortGameTable gameTable, PlayerInfo opponent, Ball ball)
        {
            // Incremented first, so the first call sees 1; if the opponent is not ready on that
            // call, it falls through to the last-turn or not-ready checks instead of FirstTurn.
            _indexShort++;
            if (_indexShort == 1 && !opponent.NotReady)
                return FirstTurn();

            // With a turn count of 1 and a ready opponent, FirstTurn wins and LastTurn never runs.
            if (_indexShort == _chanceCount)
            {
                return LastTurn(gameTable, opponent);
            }
            return opponent.NotReady ? TurnIfOpponentNotReady(opponent) : MiddleTurns();
        }

        public override string ToString()
        {
            return DescriptionFormatter.Format("Short Game", _chanceCount, (float?)_minSpeed);
        }

        private ITurnHandler TurnIfOpponentNotReady(PlayerInfo opponent)
        {
            var rndX = UnityEngine.Random.Range(_maxSpeed, _speed);

            var fromGroundBounceFactor = _minSpeed.ClampedLerp(0.85f, 0.65f);
            return new GameInputManager(rndX, opponent.Pos, true, null, fromGroundBounceFactor);
        }

        private ITurnHandler MiddleTurns()
        {
            var rndX = UnityEngine.Random.Range(_maxSpeed, _speed);

            var pirFactor = _minSpeed.ClampedLerp(0.75f, 0.55f);
            return new GameInputManager(rndX, PositionBall.Any, false, null, pirFactor);
        }

        private ITurnHandler FirstTurn()
        {
            var pirFactor = _minSpeed.ClampedLerp(0.7f, 0.35f);
            return new GameInputManager(_minSpeed, PositionBall.Any, false, null, pirFactor);
        }

        private ITurnHandler LastTurn(IShortGameTable gameTable, PlayerInfo opponent)
        {
            float dice = UnityEngine.Random.Range(0f, 1f);
            // Unity's float Random.Range includes both ends, so about 35% of last turns use the
            // table's own direction and the rest use a ChallengerManager.
            if (dice > 0.65f)
            {
                return gameTable.GenerateBallDirection();
            }

            return new ChallengerManager(_minSpeed, opponent.Pos, true, _pirFactor, 3f);
        }
    }
}
