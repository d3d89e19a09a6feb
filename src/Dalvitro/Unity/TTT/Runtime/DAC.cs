/*
 * Represents a tournament entry and builds its flow in AC. AC fetches match data by BC, fills a
 * new AAC session (bye goes into Tournament, match count into GameMapId) and chooses a league,
 * knockout or group-based knockout flow according to GameTournamentType. The winning numbers array
 * is handed to whichever flow is chosen. The same enum value also picks the display label through
 * GetGameTournamentLabel.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DAC : PZB
    {
        private readonly int _matchCount;
        private readonly int _bye;
        private readonly int[] _winningNumbers;
        private string _gameType;
        private string _tournamentId;
        private string _progression;
        private EAC _gameTournamentType;

        public DAC(int id, int playerNumber, SZB displayVariation, int score, int displayRank, int gameMapId, string gameName, string playerName,
            string gameType, string tournamentId, string progression, int matchCount, int bye, int[] winningNumbers, EAC gameTournamentType)
            : base(id, playerNumber, displayVariation, score, displayRank, gameMapId, gameName, playerName, false) {
            GameType = gameType;
            TournamentId = tournamentId;
            Progression = progression;
            _matchCount = matchCount;
            _bye = bye;
            // Stores the caller's array reference as given, so later changes by the caller are
            // visible to the flow built in AC.
            _winningNumbers = winningNumbers;
            GameTournamentType = gameTournamentType;
        }

        public string GameType
        {
            get {
                return _gameType;
            }
            private set { _gameType = value; }
        }

        public string TournamentId
        {
            get {
                return _tournamentId;
            }
            private set { _tournamentId = value; }
        }

        public string Progression
        {
            get {
                return _progression;
            }
            private set { _progression = value; }
        }

        public EAC GameTournamentType
        {
            get {
                return _gameTournamentType;
            }
            private set { _gameTournamentType = value; }
        }

        /// <summary>
        /// Maps the three handled EAC values to display labels. Any other value yields "Unknown".
        /// </summary>
        private static string GetGameTournamentLabel(EAC gameTournamentType) {
            switch (gameTournamentType) {
                case EAC.CB:
                    return "League";
                case EAC.BB:
                    return "Knockout";
                case EAC.AB:
                    return "Group-based Knockout";
                default:
                    return "Unknown";
            }
        }

        public override GBC AC() {
            var matchData = MDD.FC(BC);
            var player = UMB.BB();
            // Built with the second AAC constructor, so its Round is shared with JPB.QB and Game
            // is left unset.
            var session = new AAC((NHB) JPB.QB, JPB.VB.XB, player, HC);
            session.GameId = BC;
            session.GameModeId = matchData.IC;
            session.Tournament = _bye;
            session.GameMapId = _matchCount;
            session.DesiredAngleIndex = matchData.ZC;
            var info = new SVB(FC, GC, HC, Progression, GetGameTournamentLabel(GameTournamentType));
            // Covers the same three EAC cases as the label switch, so each flow type receives its
            // matching label. Any other EAC value makes AC return null, so callers must handle a
            // null GBC.
            switch (GameTournamentType) {
                case EAC.CB:
                    return new JMC(info, session, _winningNumbers);
                case EAC.BB:
                    return new DMC(info, session, _winningNumbers);
                case EAC.AB:
                    return new CMC(info, session, _winningNumbers);
                default:
                    return null;
            }
        }
    }
}
