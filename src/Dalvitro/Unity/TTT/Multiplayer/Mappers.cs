/*
 * Extension methods that turn match, glass table and player models into the DTOs sent over the
 * network, and turn a received PlayerDto back into an Opponent.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos;
using Dalvitro.Unity.TTT.Multiplayer.Domain;

namespace Dalvitro.Unity.TTT.Multiplayer
{
    public static class Mappers
    {
        public static MatchDto ToDto(this MatchModel model)
            => new MatchDto(model.Arena, model.BatId, model.BestOf, model.FirstTo, model.IsRematch, model.Rotated,
                model.TimeOutsAllowed);

        public static GlassTableDto ToDto(this GlassTableModel model)
            => new GlassTableDto(model.IsRematch, model.IsRotated);

        public static Opponent ToOpponent(this PlayerDto dto)
        {
            string name = dto.Name;

            // A remote name the TrebuchetMs font can't render falls back to the default opponent
            // name, the same rule DiscoveredPeer applies.
            if(!Assets.Fonts.TrebuchetMs.CanRender(name))
                name = Config.DefaultOpponentName;

            // Arguments are positional, so a reordering of the Opponent constructor can swap
            // fields of the same type without a compile error.
            return new Opponent(dto.BestBatId, dto.BatSkinId, dto.CareerLevel, dto.FlagId, name, dto.PlayerCard,
                dto.Prestige, dto.Reputation);
        }

        public static PlayerDto ToDto(this IPlayer player)
        {
            var bestBatId = player.BestBatId;
            var flagCode = player.FlagCode;
            CareerLevel careerLevel = player.CareerLevel;
            // Likewise positional: best bat, flag, name, reputation, prestige, card, skin, career
            // level; this order differs from the Opponent call above, so each must be checked
            // against its own constructor.
            return new PlayerDto(bestBatId, flagCode, player.Name, player.Reputation, player.Prestige,
                player.PlayerCard,
                player.SkinId, careerLevel);
        }
    }
}
