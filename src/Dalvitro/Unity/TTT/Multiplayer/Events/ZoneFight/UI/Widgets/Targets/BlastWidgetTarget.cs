/*
 * Blast target widget. Prepare creates the blast model and gives its eight pieces the target
 * material and the glow under the eighth piece the glow material. It starts at zero scale. Display
 * adds the blast sound effect to the base display, using the shared sound delay.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using ZoneFightModels = Dalvitro.Unity.TTT.Assets.Models.MiniGames.ZoneFight;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets.Targets
{
    public class BlastWidgetTarget : WidgetTarget
    {
        public BlastWidgetTarget(IDisposer disposer) : base(disposer) {}

        public override void Display(Action oc = null)
        {
            base.Display(oc);
            Sfx.Effects.Blast().Play(soundDelay);
        }

        public override void Prepare ( Action oc = null )
        {
            base.Prepare ( oc );
            // The instance is tied to the widget's disposer, so it is destroyed with it.
            target = ( ZoneFightModels.TargetBlast.Instantiate() ).DisposeWith ( disposer );

            target.FindChild ( "blastPiece_001" ).AddMaterial ( targetMaterialis );
            target.FindChild ( "blastPiece_002" ).AddMaterial ( targetMaterialis );
            target.FindChild ( "blastPiece_003" ).AddMaterial ( targetMaterialis );
            target.FindChild ( "blastPiece_004" ).AddMaterial ( targetMaterialis );
            target.FindChild ( "blastPiece_005" ).AddMaterial ( targetMaterialis );
            target.FindChild ( "blastPiece_006" ).AddMaterial ( targetMaterialis );
            target.FindChild ( "blastPiece_007" ).AddMaterial ( targetMaterialis );
            target.FindChild ( "blastPiece_008" ).AddMaterial ( targetMaterialis );
            // The glow is nested under the eighth piece, so its path includes that parent.
            target.FindChild ( "blastPiece_008/blastGlow" ).AddMaterial ( glowMaterialis );
            // Zero scale hides the model after preparation until something scales it up.
            target.LocalScale = Vector3.zero;
            // The callback runs after the model is built. A null callback is skipped.
            oc.InvokeIfNotNull();
        }
    }
}
