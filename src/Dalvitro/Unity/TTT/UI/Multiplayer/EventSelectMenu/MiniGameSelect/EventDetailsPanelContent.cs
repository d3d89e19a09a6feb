/*
 * Fills a given panel with the glass table mini game's details. It adds a type title, a picture
 * with an outline circle, the event title, and a challenger subtitle. Below these are two rows,
 * each a sub label and a value, for arena and session details. Everything is built in the
 * constructor in that order. The two materials it retains are kept in fields so Dispose can
 * release them. The value column is placed by measuring both sub labels, so it sits right of the
 * wider one.
 */
using System;

using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.UI.EventDetails;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;

using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.MiniGameSelect
{
  public class EventDetailsPanelContent : IDisposable
  {
    private readonly IMiniGameSelectTranslations miniGameSelectTranslations;
    private readonly IInstance panel;
    private readonly ShaderRepo shaders;
    private readonly TextureRepo textures;
    private readonly IEventDetailsTranslations translations;
  
    /// <summary>
    /// Both are created and retained in CreateEventPicture and released in Dispose.
    /// </summary>
    private IMaterialis circleMaterial;
    private IMaterialis pictureMaterial;

    public EventDetailsPanelContent(IInstance panel, int arenaIndex,
      string challenger, ShaderRepo shaders, TextureRepo textures,
      IEventDetailsTranslations translations,
      IMiniGameSelectTranslations miniGameSelectTranslations)
    {
      this.panel = panel;
      this.shaders = shaders;
      this.textures = textures;
      this.translations = translations;
      this.miniGameSelectTranslations = miniGameSelectTranslations;

      CreateEventTypeTitle();
      CreateEventPicture();
      CreateEventTitle();
      // The template puts the translated challenger word and the challenger argument side by side,
      // separated by a space.
      EventDetailsContent.CreateSubTitle(
        "{0} {1}".Fill(translations.Challenger.Text, challenger), panel,
        new SPoint(231, 150));

      var arenaSubLabel = EventDetailsContent
        .CreateArenaSubLabel(translations.ArenaTitle.Text, panel,
          new SPoint(230, 188));

      var eventDetailsSubLabel = EventDetailsContent
        .CreateEventTypeSubLabel(translations.SessionDetails.Text, panel,
          new SPoint(230, 222));

      // The value column starts 20 past the right edge of the wider sub label, so both values line
      // up.
      float xPos = GetPosX(arenaSubLabel, eventDetailsSubLabel);

      // The arena name is looked up from arenaIndex and shares y 188 with its sub label.
      EventDetailsContent.CreateArenaSubValue(
        text: ArenaData.ForArena(arenaIndex).Name,
        parent: panel, position: new Point(xPos, (SY)188));

      EventDetailsContent.CreateSessionDetailsSubValue(
        text: miniGameSelectTranslations.SessionDetails.Text,
        parent: panel, position: new Point(xPos, (SY)202));
    }

    /// <summary>
    /// Adds the arena label's LocalX, the wider of the two label widths and a gap of (SX)20. For
    /// example, LocalX 230 with widths 80 and 120 gives 230 + 120 + (SX)20.
    /// </summary>
    private float GetPosX(Label arena, Label sessionDetails)
    {
      float maxWidth = Math.Max(arena.Size.Width, sessionDetails.Size.Width);
      return arena.LocalX + maxWidth + (SX)20;
    }

    public void Dispose()
    {
      // Releases the two materials retained in CreateEventPicture.
      circleMaterial.ReleaseIfNotNull();
      pictureMaterial.ReleaseIfNotNull();
    }

    private void CreateEventPicture()
    {
      // Two separate materials share the same shader and atlas, one per graphic. Each is retained
      // here and released in Dispose.
      circleMaterial = new Materialis(shaders.AlphaSelfIllum,
        textures.Atlases.MiniGameSelectAtlas).Retain();
      pictureMaterial = new Materialis(shaders.AlphaSelfIllum,
        textures.Atlases.MiniGameSelectAtlas).Retain();

      // The group sits at (44, 92) on the panel, and both graphics share zOrder 2. The outline is
      // offset (-14, -12) from the group's origin, where the picture sits at (0, 0).
      var opGrp = new OverlayGroup("GlassTable", position: new SPoint(44, 92),
        parent: panel, zOrder: 2);

      opGrp.AddGraphic(pictureMaterial.Material,
        Atlases.MiniGameSelectAtlas.GlassTable, new SPoint(0, 0),
        zOrder: 2, alpha: 1, name: "Picture");

      opGrp.AddGraphic(circleMaterial.Material,
        Atlases.MiniGameSelectAtlas.CircleWhite, new SPoint(-14, -12),
        zOrder: 2, alpha: 1, name: "Outline");
    }

    private void CreateEventTitle()
    {
      EventDetailsContent.CreateEventTitle(
        text: miniGameSelectTranslations.GlassTableTitle.Text, parent: panel,
        position: new SPoint(228, 100));
    }

    private void CreateEventTypeTitle()
    {
      // The stroke size of 5.28 is 4% of the 132 font size. The z index is
      // Label.AddZIndexDebugValue(0.1f) plus 3.
      Label.Create(name: "EventTypeTitle",
        text: translations.MiniGame.Text, style: Styles.TitleSilver,
        font: null, fontSize: (SX)132,
        parent: panel, strokeSize: (SX)5.28f,
        position: new SPoint(220, -13),
        width: (SX)630, zindex: Label.AddZIndexDebugValue(0.1f) + 3,
        padding: 13);
    }
  }
}
