/*
 * Holds the scoreboard emote-menu hint and the call-to-action button and message texts, with BB
 * declared before AB.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RAG : JRF
    {
        public RAG()
        {
        }
        public JWF BB => new JWF(LocalisedStrings.InGame_Scoreboard_EmoteMenuHint);
        public JWF AB => new JWF(LocalisedStrings.InGame_Scoreboard_EmoteMenuCTA_Action);
        public JWF CB => new JWF(LocalisedStrings.InGame_Scoreboard_EmoteMenuCTA_Message);
    }
}
