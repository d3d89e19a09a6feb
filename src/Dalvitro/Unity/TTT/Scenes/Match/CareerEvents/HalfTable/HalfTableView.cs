/*
 * Sets up the half-table event's scene by loading the arena, the folded-table colliders and the
 * folded table from the view model's arena data. It then fixes the camera's field of view by
 * aspect ratio and sets its position.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    using System;
    using Dalvitro.Unity.TTT.Data;
    using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
    using static Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
    using Dalvitro.Unity.Widgets;
    using UnityEngine;
    using Resolution = Dalvitro.Unity.Widgets.Resolution;
    using Arenas = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

    public class HalfTableView : TimedEventView
    {
        /// <summary>
        /// Adds no state; the view model and the pause and timer callbacks go to TimedEventView
        /// unchanged.
        /// </summary>
        public HalfTableView( TimedEventViewModel viewModel, Action requestPause, Action onTimerFired )
            : base( viewModel, requestPause, onTimerFired )
        {
        }

        /// <summary>
        /// Every step reads viewModel.ArenaData, so the view model must carry arena data before
        /// this runs.
        /// </summary>
        protected override void CreateEnvironment()
        {
            Arenas.LoadArena( viewModel.ArenaData );

            Arenas.LoadCollidersForFoldedTable( viewModel.ArenaData );

            // Only the table index is passed here, while the two calls above take the whole arena
            // data.
            Arenas.LoadFoldedTable( viewModel.ArenaData.TableIndex );

            // Field of view per screen aspect ratio; nulls leave the choice to
            // Resolution.SwitchAR.
            Instances.Common.Camera.FieldOfView = Resolution.SwitchAR<float>(
                40,
                40,
                45,
                40.5f,
                null,
                null,
                null,
                null,
                null,
                40.5f,
                null );

            // Fixed camera pose looking down on the folded table.
            cameraPosition = new Vector3( 0, 6.74f, -12.18f );
        }
    }
}
