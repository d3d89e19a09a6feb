/*
 * Inputs a tutorial screen depends on: four ball events that each pass the IBall, plus the back
 * button, camera, graphic cache, material, robot and a WatchMe instance. Types are named partly
 * qualified, relative to the enclosing namespace.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
    public interface ITutorialScreenInputs
    {
        event Action<Match.Widgets.IBall> BallCrossedTheNet;
        event Action<Match.Widgets.IBall> BallHitEnvironment;
        event Action<Match.Widgets.IBall> BallHitFarSide;
        event Action<Match.Widgets.IBall> BallHitNearSide;
        Interfaces.Ui.IBackButton BackButton { get; }
        TTT.Widgets.MainCamera Camera { get; }
        GraphicCache GraphicCache { get; }
        Unity.Widgets.IMaterialis Material { get; }
        MainMenu.Controllers.School.AdvancedRobot Robot { get; }
        Unity.Widgets.IInstance WatchMe { get; }
    }
}
