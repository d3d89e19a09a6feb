/*
 * Pairs a player with its stage and binds side-specific launch and quit actions. CreateFirst and
 * CreateSecond apply BM.AB or BM.BB to stage and player, name the player "Kuto 1" or "Kuto 2", and
 * mirror directions: the first side launches right and quits left, the second the reverse. Most
 * actions call m_stage.MB() before the player; Ready calls JB and Stop calls NB instead.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class KutoSide : XV
	{
		readonly Action m_launch;
		readonly KutoPlayer m_player;
		readonly Action m_quit;
		readonly WLD m_stage;

		/// <summary>
		/// Private, so a side comes only from CreateFirst or CreateSecond.
		/// </summary>
		KutoSide (KutoPlayer player, WLD stage, Action launch, Action quit)
		{
			m_player = player;
			m_stage = stage;
			m_launch = launch;
			m_quit = quit;
		}

		public static KutoSide CreateFirst (KutoPlayer player, WLD stage)
		{
			stage.LB(BM.AB);
			RK.QB(player, BM.AB, true);
			player.IL = "Kuto 1";
			return new KutoSide(player, stage, player.ToLaunchPositionRight, player.ToQuitLeft);
		}

		public static KutoSide CreateSecond (KutoPlayer player, WLD stage)
		{
			stage.LB(BM.BB);
			RK.QB(player, BM.BB, true);
			player.IL = "Kuto 2";
			return new KutoSide(player, stage, player.ToLaunchPositionLeft, player.ToQuitRight);
		}

		public void Ready ()
		{
			m_stage.JB();
		}

		public void Launch ()
		{
			m_stage.MB();
			m_launch();
		}

		public void Hide ()
		{
			m_stage.MB();
			m_player.AM(0f);
		}

		public void ReturnToPosition ()
		{
			m_stage.MB();
			m_player.ReturnToPosition();
		}

		public void Win ()
		{
			m_stage.MB();
			m_player.Win();
		}

		public void Lose ()
		{
			m_stage.MB();
			m_player.Lose();
		}

		public void Quit ()
		{
			m_stage.MB();
			m_quit();
		}

		public void Stop ()
		{
			m_stage.NB();
			m_player.Stop();
		}

		public void Victory ()
		{
			m_stage.MB();
			m_player.Victory();
		}
	}
}
