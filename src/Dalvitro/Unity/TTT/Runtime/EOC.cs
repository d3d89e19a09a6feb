/*
 * Holds per-round match display data. COC turns the first two players of a list into two DOC
 * records for one round. Each DOC copies the player's UB and TB, and sets DB when the player's
 * optional MB equals that round.
 */
using GYC.LYC.CZC;

using System.Collections.Generic;
using System;
using Random = UnityEngine.Random;
using OPC.PPC;
using Lanrimex.Unity.Core.YJ;

namespace Dalvitro.Unity.TTT.Runtime {
    public class EOC {
        public sealed class COC {
            public COC(
                int             round,
                IList<OLC> players) {
                BB = new DOC[2];
                // Only the first two players are read, so the list needs at least two entries.
                for (int i = 0; i < 2; i++) {
                    BB[i] = new DOC(round, players[i]);
                }
			}

            public DOC[] BB { get; private set; }
        }

        public sealed class DOC {
            public DOC(
                int        round,
                OLC        player) {
                FB = player.UB;

				// DB stays false when MB has no value.
				if(
					player.MB.HasValue) {
					DB = round == player.MB.Value;
				}

				EB = player.TB;
            }

            public bool DB { get; private set; }
            public bool EB { get; private set; }
            public string FB { get; private set; }
        }
    }
}
