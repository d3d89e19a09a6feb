/*
 * Remembers the last quick-game choices, each as an IntDatum under its own "QuickGame." store key,
 * and exposes them as read-write properties. Dispose does nothing.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Models;
using System;

namespace Dalvitro.Unity.TTT.Data
{
	public class QuickGameState : ILastBatProvider, IDisposable
	{
		readonly IntDatum lastArena;
		readonly IntDatum lastBat;
		readonly IntDatum lastBestOfGames;
		readonly IntDatum lastOpponent;
		readonly IntDatum lastSpeed;

		public QuickGameState(IDataStore store)
		{
            // Arena defaults to -1 and opponent to 5, and neither datum is given a check on new
            // values.
            lastArena = new IntDatum("QuickGame.LastArena", -1, store, null, null);
            // Each lambda hands its datum a check on the new value: Between(0, BatData.Count - 1)
            // for the bat, only 1, 3 or 5 for best-of games, and Between(1, 11) for the speed.
            lastBat = new IntDatum("QuickGame.LastBat", 0, store, (old, @new) => @new.Between(0, BatData.Count - 1), null);
            lastBestOfGames = new IntDatum("QuickGame.LastBestOfGames", 3, store, (old, @new) => (@new == 1 || @new == 3 || @new == 5), null);
            lastOpponent = new IntDatum("QuickGame.LastOpponent", 5, store, null, null);
            lastSpeed = new IntDatum("QuickGame.LastSpeed", 0, store, (old, @new) => @new.Between(1, 11), null);               
		}

		public int LastArena
		{
			get { return lastArena.Value; }
			set { lastArena.Value = value; }
		}

		public int LastBat
		{
			get { return lastBat.Value; }
			set { lastBat.Value = value; }
		}

		public int LastOpponent
		{
			get { return lastOpponent.Value; }
			set { lastOpponent.Value = value; }
		}

		public int LastSpeed
		{
			get { return lastSpeed.Value; }
			set { lastSpeed.Value = value; }
		}
        
        public int LastBestOfGames
        {
            get { return lastBestOfGames.Value; }
            set { lastBestOfGames.Value = value; }
        }
        
        public void Dispose()
        {
        }
	}
}
