/*
 * Holds player data: flags, game timer, name, icon, level, experience, player id and game field.
 * Some properties are settable only from the constructor. Others, including the id, can change
 * later. Changing the id through SB posts an OS event with the new id, and the constructor also
 * goes through that setter.
 */
using System;

using UnityCore = UnityEngine;

using Dalvitro.Unity.TTT.Runtime;
using Dalvitro.Unity.TTT;
namespace A {
    public sealed class FHE : UW {

        // Fields (Private)

        private Byte flags;
        private ushort gameTimer;
        private String playerName;
        private LAB playerIcon;
        private uint playerLevel;
        private uint playerExp;
        private ushort playerId;
        private SZB gameField;



        /// <summary>
        /// Sets values through the property setters. The playerId field starts at 0, so any
        /// non-zero id passed here already posts OS during construction. A zero id posts nothing.
        /// </summary>
        public FHE ( byte flags, ushort playerId, SZB gfield, ushort gameTimer, String playerName, LAB playerIcon, uint playerLevel, uint playerExp ) {
            LB = flags;
            // Game timer, name and level have public setters and can change after construction.
            // Flags, icon, experience and game field cannot.
            NB = gameTimer;
            OB = playerName;
            RB = playerExp;
            QB = playerLevel;
            PB = playerIcon;
            SB = playerId;
            MB = gfield;
        }

        // Properties (Public)

        public Byte LB {
            get {
                return flags;
            }
            private set {
                flags = value;
            }
        }

        public SZB MB {
            get { return gameField; }
            private set { gameField = value; }
        }

        public UInt16 NB {
            get {
                return gameTimer;
            }
            set {
                gameTimer = value;
            }
        }

        public String OB {
            get {
                return playerName;
            }
            set {
                playerName = value;
            }
        }

        public LAB PB {
            get {
                return playerIcon;
            }
            private set {
                playerIcon = value;
            }
        }

        public UInt32 QB {
            get {
                return playerLevel;
            }
            set {
                playerLevel = value;
            }
        }

        public UInt32 RB {
            get {
                return playerExp;
            }
            private set {
                playerExp = value;
            }
        }

        public UInt16 SB {
            get {
                return playerId;
            }
            // Compares the old id with the value read back after assignment. Only a real change
            // publishes, and setting the same id again posts nothing.
            set {
                var old = playerId;
                playerId = value;

                if (old != SB) {
                    BD.AD.OC<OS> (new OS (value));
                }
            }
        }
    }
}
