/*
 * Timed event view whose environment is loaded from the view model's arena data in this order: the
 * arena, the robot's event colliders, then the table; everything else comes from TimedEventView.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
    public class SkittlesView : TimedEventView
    {
        public SkittlesView(TimedEventViewModel viewModel, Action requestPause, Action onTimerFired) : base(viewModel, requestPause, onTimerFired)
        {
        }

        protected override void CreateEnvironment()
        {
            Environment.LoadArena(viewModel.ArenaData);
            Environment.LoadCollidersForEventRobot(viewModel.ArenaData);
            Environment.LoadTable(viewModel.ArenaData.TableIndex);
        }
    }
}
