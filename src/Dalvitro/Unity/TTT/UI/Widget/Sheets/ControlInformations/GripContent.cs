/*
 * Lays out a static grip illustration: two atlas graphics side by side, each with a translated
 * caption centred below it. Both graphics draw through one material retained in the constructor,
 * and OnDispose releases that reference after the base disposal.
 */
using Dalvitro.Unity;
using Dalvitro.Unity.Ui.Orthographic;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using P = Dalvitro.Unity.TTT.UI.Widgets.TextAnchor2;
using PH = Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2;
using PX = Dalvitro.Unity.TTT.UI.Widgets.TextOverflowX;
using U = UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widget.Sheets.ControlInformations
{
  public class GripContent : InformationContent
  {
    readonly IMaterialis materialis;


    public GripContent (IControlsSheetTranslations translation, IHaveGameObject dialog) : base (dialog)
    {
      // Retained once and shared by both graphics below; the matching release is in OnDispose.
      materialis = new Materialis (Shaders.AlphaSelfIllum, Textures.Atlases.ControlInformation).Retain ();

      ScreenComponents.AddGraphic (this, materialis.Material, ControlInformationAtlas.GripWestern, new SPoint (138, 178), null, zOrder: 2f, name: "Western Graphic");
      // Caption sits under the western graphic; overflow Scaled keeps longer translations inside
      // the 160 extent instead of spilling over.
      Label.Create ("Western", translation.GripWestern.Text, null, Fonts.CooperBlackBt, fontSize: (float) (SX) 26f, parent: this, position: new SPoint (181, 340), zindex: 2 + Label.AddZIndexDebugValue (.1f), width: (float) (SX) 160f, textAnchor: P.MiddleCenter, alignment: PH.Center, overflowX: TextOverflowX.Scaled, strokeSize: (float) (SX) 2.6f);

      ScreenComponents.AddGraphic (this, materialis.Material, ControlInformationAtlas.GripPenhold, new SPoint (344, 178), null, zOrder: 2f, name: "Penhold Graphic");
      // Same font, size, 160 width, scaled overflow and stroke as the western caption so the two
      // captions match; only the text and the x position differ.
      Label.Create ("Penhold", translation.GripPenhold.Text, null, Fonts.CooperBlackBt, fontSize: (float) (SX) 26f, parent: this, position: new SPoint (386, 340), zindex: 2 + Label.AddZIndexDebugValue (.1f), width: (float) (SX) 160f, textAnchor: P.MiddleCenter, alignment: PH.Center, overflowX: TextOverflowX.Scaled, strokeSize: (float) (SX) 2.6f);
    }


    protected override void OnDispose ()
    {
      base.OnDispose ();

      // Drops the reference taken by Retain in the constructor.
      materialis.ReleaseIfNotNull ();
    }
  }
}
