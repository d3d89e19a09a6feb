using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    // ReSharper disable once UnusedMemberInSuper.Global
    public interface IMatchResults: IView, IRestartMatches
    {
        // ReSharper disable once MemberHidesStaticFromOuterClass
        void AnimateOutDown(Action oc = null);

        /// <summary>
        /// Moves the results off the screen, then calls oc if one is given.
        /// </summary>
        void AnimateOutLeftwards(Action oc = null);
    }
}
