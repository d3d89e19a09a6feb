/*
 * Disposable strategy that reacts to little house events: pre-countdown, begin, house entered, a
 * LittleDude hit, pause and resume.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public interface ILittleHouseStrategy : IDisposable
    {
        void Begin();

        void HouseEntered();

        void LittleDudeHit(LittleDude dude);

        void Pause();

        void PreCountDown();

        void Resume();
    }
}
