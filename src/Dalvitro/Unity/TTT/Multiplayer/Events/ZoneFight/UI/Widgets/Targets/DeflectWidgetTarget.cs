/*
 * Deflect target widget. Prepare creates the deflect model and gives its six centre pieces the
 * target material and its glow and outer ring the glow material. It starts at zero scale. Display
 * adds the deflect sound to the base display, delayed by soundDelay.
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
    public class DeflectWidgetTarget : WidgetTarget
    {
        public DeflectWidgetTarget(IDisposer disposer) : base(disposer) {}

        public override void Display(Action oc = null)
        {
            base.Display(oc);
            Sfx.Effects.Deflect().Play(soundDelay);
        }

        public override void Prepare ( Action oc = null )
        {
            base.Prepare ( oc );
            // The instance is tied to the widget's disposer, so it is destroyed with it.
            target = ( ZoneFightModels.TargetDeflect.Instantiate() ).DisposeWith ( disposer );

            target.FindChild ( "deflectCentre_0" ).AddMaterial ( targetMaterialis );
            target.FindChild ( "deflectCentre_1" ).AddMaterial ( targetMaterialis );
            target.FindChild ( "deflectCentre_2" ).AddMaterial ( targetMaterialis );
            target.FindChild ( "deflectCentre_3" ).AddMaterial ( targetMaterialis );
            target.FindChild ( "deflectCentre_4" ).AddMaterial ( targetMaterialis );
            target.FindChild ( "deflectCentre_5" ).AddMaterial ( targetMaterialis );

            target.FindChild ( "deflectGlow" ).AddMaterial ( glowMaterialis );
            // The outer ring uses the glow material, not the target material.
            target.FindChild ( "deflectOuter" ).AddMaterial ( glowMaterialis );
            // The widget is built at zero scale and stays invisible until a display step scales
            // it.
            target.LocalScale = Vector3.zero;
            oc.InvokeIfNotNull();
        }
    }
}
