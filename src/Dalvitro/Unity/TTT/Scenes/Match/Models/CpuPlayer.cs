/*
 * Builds a computer opponent from its stored data. FromIndex looks the data up by index, and the
 * constructors pass the names, country and sex to the Player base while copying character, bat,
 * index and rating onto this object. It also supplies a default factory for the bat movement
 * strategy used to reach the ball.
 */
using System;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    public class CpuPlayer : Player, ICpuPlayer
    {
        public static CpuPlayer FromIndex(int index)
        {
            return new CpuPlayer(CpuPlayerData.GetForIndex(index));
        }

        /// <summary>
        /// Without match data, a fresh PlayerMatchData is created.
        /// </summary>
        public CpuPlayer(ICpuPlayerData playerData) : this(playerData, new PlayerMatchData()) { }
        public CpuPlayer(ICpuPlayerData playerData, PlayerMatchData playerMatchData)
            : base(playerData.FullName, playerData.LongName, playerData.ShortName, playerData.Country, playerData.Sex, playerMatchData)
        {
            Character = playerData.CreateCharacter();
            BatIndex = playerData.BatIndex;
            Index = playerData.Index;
            // The provider builds a new strategy on each call, and the property is settable so
            // callers can replace it.
            GetCloseEnoughToHitTheBallStrategyProvider = () => new GetCloseEnoughToHitTheBall();
            Rating = playerData.Rating; //read only
        }

        public ICpuPlayerCharacter Character { get; set; }
        public int BatIndex { get; private set; }
        public int Index { get; private set; }
        public float Rating { get; private set; }
        
        public Func<BatMovementStrategy> GetCloseEnoughToHitTheBallStrategyProvider { get; set; }
    }
}
