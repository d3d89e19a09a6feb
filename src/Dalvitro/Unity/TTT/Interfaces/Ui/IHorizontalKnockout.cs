using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    /// <summary>
    /// Four players, with two loser flights and one winner flight. Top of
    /// table is the 'top two', and bottom the bottom two. Left to right is
    /// one-on-one starts.
    /// </summary>
    // ReSharper disable once UnusedMemberInSuper.Global
    public interface IHorizontalKnockout: IView, IRestartMatches
    {
        #region Public methods

        /// <summary>
        /// Each Animate call moves the bracket to a stage and calls oc when done. Call the matching
        /// Prepare first.
        /// </summary>
        void AnimateToFinal(Action oc);

        void AnimateToQuarters(Action oc);

        void AnimateToSemis(Action oc);

        /// <summary>
        /// Prepare methods set up a stage before its animation, then call oc.
        /// </summary>
        void PrepareForFinal(Action oc);

        void PrepareForQuarters(Action oc);

        void PrepareForSemis(Action oc);

        /// <summary>
        /// Round 1 and Round 2 have Prepare and Animate pairs separate from the quarters, semis and
        /// final.
        /// </summary>
        void PrepareForRound1(Action oc);

        void PrepareForRound2(Action oc);

        void AnimateToRound1(Action oc);

        void AnimateToRound2(Action oc);

        #endregion
    }
}
