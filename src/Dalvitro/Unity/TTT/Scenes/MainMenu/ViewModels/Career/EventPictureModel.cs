/*
 * Chooses the artwork for one career event sticker: a picture chosen by event id and an outline
 * chosen by event type. The public constructor first chains to the id-based constructor. That
 * constructor picks the club, national or international table by comparing the id with
 * CareerEventProvider's upper bounds. The public constructor then tests the event's runtime type
 * to set the outline. Texture sources are stored as functions, so a texture is fetched only when a
 * caller invokes one. Properties that neither step sets keep their default values.
 */
using System;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career
{
    public class EventPictureModel
    {
        /// <summary>
        /// The type tests run in order and stop at the first match; an event of none of these types
        /// gets no outline.
        /// </summary>
        public EventPictureModel(EventModel e)
            : this(e.Id)
        {
            if (e is TrainingEventModel)
            {
                ConfigureForTrainingEvent();
            }
            else if (e is MiniGameEventModel)
            {
                ConfigureForMiniGame();
            }
            else if (e is ThrowdownEventModel)
            {
                ConfigureForThrowdown();
            }
            else if (e is TournamentEventModel && ((TournamentEventModel)e).TournamentType == TournamentType.League)
            {
                ConfigureForLeague();
            }
            else if (e is TournamentEventModel)
            {
                ConfigureForKnockout();
            }
        }

        /// <summary>
        /// Ranges are checked in ascending order and earlier branches return, so an id goes to the
        /// first bound it does not exceed; ids above MaxInternationalId get no picture at all.
        /// </summary>
        private EventPictureModel(int id)
        {
            if (id <= CareerEventProvider.MaxClubId)
            {
                ConfigureForClub(id);

                return;
            }

            if (id <= CareerEventProvider.MaxNationalId)
            {
                ConfigureForNational(id);

                return;
            }

            if (id <= CareerEventProvider.MaxInternationalId)
            {
                ConfigureForInternational(id);
            }
        }

        public Sprite OutlineSprite { get; private set; }
        /// <summary>
        /// Returns the texture that OutlineSprite belongs to; it stays null when no outline branch
        /// matched.
        /// </summary>
        public Func<ITexturino> OutlineTextureProvider { get; private set; }
        /// <summary>
        /// Offset for the picture; only some cases set it, and the rest keep the default.
        /// </summary>
        public Point PicturePosition { get; private set; }
        public Sprite PictureSprite { get; private set; }
        /// <summary>
        /// Set for any id within the three ranges, even when no case in the table matches that id.
        /// </summary>
        public Func<ITexturino> PictureTextureProvider { get; private set; }

        private void ConfigureForClub(int id)
        {
            // Default texture for club stickers; cases that take their sprite from
            // EventDetailsAtlas replace it, since a sprite must be drawn from its own atlas's
            // texture.
            PictureTextureProvider = () => Assets.Textures.CareerMode.StickersClub;

            // Cases cover ids 0 to 8; a club-range id without a case keeps the club texture but
            // gets no sprite.
            switch (id)
            {
                case 0:
                    PictureSprite = StickersClubAtlas.Event_01;
                    break;
                case 1:
                    PictureSprite = EventDetailsAtlas.Club1;
                    PictureTextureProvider = () => Assets.Textures.Atlases.EventDetailsAtlas;
                    break;
                case 2:
                    PictureSprite = StickersClubAtlas.Event_03;
                    break;
                case 3:
                    PictureSprite = StickersClubAtlas.Event_06;
                    // Per-sticker offset of (1, -1); other entries use (0, -1), (0, -2) or (-1,
                    // -1).
                    PicturePosition = new SPoint(1, -1);
                    break;
                case 4:
                    PictureSprite = StickersClubAtlas.Event_05;
                    break;
                case 5:
                    PictureSprite = StickersClubAtlas.Event_04;
                    PicturePosition = new SPoint(0, -1);
                    break;
                case 6:
                    PictureSprite = StickersClubAtlas.Event_07;
                    break;
                case 7:
                    PictureSprite = StickersClubAtlas.Event_08;
                    break;
                case 8:
                    PictureSprite = EventDetailsAtlas.Club2;
                    PictureTextureProvider = () => Assets.Textures.Atlases.EventDetailsAtlas;
                    break;
            }
        }

        private void ConfigureForInternational(int id)
        {
            PictureTextureProvider = () => Assets.Textures.CareerMode.StickersInternational;

            // Ids 18 to 26; as in the club table, ids 19 and 26 switch to the EventDetailsAtlas
            // texture along with their sprite.
            switch (id)
            {
                case 18:
                    PictureSprite = StickersInternationalAtlas.Event_25;
                    break;
                case 19:
                    PictureSprite = EventDetailsAtlas.Inter2;
                    PictureTextureProvider = () => Assets.Textures.Atlases.EventDetailsAtlas;
                    break;
                case 20:
                    PictureSprite = StickersInternationalAtlas.Event_28;
                    PicturePosition = new SPoint(0, -1);
                    break;
                case 21:
                    PictureSprite = StickersInternationalAtlas.Event_26;
                    PicturePosition = new SPoint(1, -1);
                    break;
                case 22:
                    PictureSprite = StickersInternationalAtlas.Event_21;
                    break;
                case 23:
                    PictureSprite = StickersInternationalAtlas.Event_24;
                    PicturePosition = new SPoint(0, -1);
                    break;
                case 24:
                    PictureSprite = StickersInternationalAtlas.Event_27;
                    break;
                case 25:
                    PictureSprite = StickersInternationalAtlas.Event_23;
                    PicturePosition = new SPoint(0, -1);
                    break;
                case 26:
                    PictureSprite = EventDetailsAtlas.Inter1;
                    PictureTextureProvider = () => Assets.Textures.Atlases.EventDetailsAtlas;
                    break;
            }
        }

        private void ConfigureForNational(int id)
        {
            PictureTextureProvider = () => Assets.Textures.CareerMode.StickersNational;

            // Ids 9 to 17, with 10 and 17 drawn from EventDetailsAtlas.
            switch (id)
            {
                case 9:
                    PictureSprite = StickersNationalAtlas.Event_11;
                    break;
                case 10:
                    PictureSprite = EventDetailsAtlas.Nat2;
                    PictureTextureProvider = () => Assets.Textures.Atlases.EventDetailsAtlas;
                    break;
                case 11:
                    PictureSprite = StickersNationalAtlas.Event_13;
                    PicturePosition = new SPoint(0, -1);
                    break;
                case 12:
                    PictureSprite = StickersNationalAtlas.Event_14;
                    PicturePosition = new SPoint(0, -2);
                    break;
                case 13:
                    PictureSprite = StickersNationalAtlas.Event_15;
                    break;
                case 14:
                    PictureSprite = StickersNationalAtlas.Event_16;
                    PicturePosition = new SPoint(-1, -1);
                    break;
                case 15:
                    PictureSprite = StickersNationalAtlas.Event_17;
                    break;
                case 16:
                    PictureSprite = StickersNationalAtlas.Event_18;
                    break;
                case 17:
                    PictureSprite = EventDetailsAtlas.Nat1;
                    PictureTextureProvider = () => Assets.Textures.Atlases.EventDetailsAtlas;
                    break;
            }
        }

        /// <summary>
        /// Knockout and league tournaments use the same frame sprite and texture.
        /// </summary>
        private void ConfigureForKnockout()
        {
            OutlineTextureProvider = () => Assets.Textures.Atlases.EventDetailsAtlas;
            OutlineSprite = EventDetailsAtlas.Frame;
        }

        private void ConfigureForLeague()
        {
            OutlineTextureProvider = () => Assets.Textures.Atlases.EventDetailsAtlas;
            OutlineSprite = EventDetailsAtlas.Frame;
        }

        /// <summary>
        /// Training, mini-game and throwdown outlines all come from the StickersBase texture, each
        /// with its own sprite.
        /// </summary>
        private void ConfigureForMiniGame()
        {
            OutlineTextureProvider = () => Assets.Textures.CareerMode.StickersBase;
            OutlineSprite = StickersBaseAtlas.Outline_minigame;
        }

        private void ConfigureForThrowdown()
        {
            OutlineTextureProvider = () => Assets.Textures.CareerMode.StickersBase;
            OutlineSprite = StickersBaseAtlas.Outline_throwdown;
        }

        private void ConfigureForTrainingEvent()
        {
            OutlineTextureProvider = () => Assets.Textures.CareerMode.StickersBase;
            OutlineSprite = StickersBaseAtlas.Outline_training;
        }
    }
}
